/*
 * Lets a MonoBehaviour singleton serve as a game context model. It holds a private
 * GameContextModel<object> and hands property initialization and the property name to it. That
 * inner model is created on first use and passes each value to Receive. Receive casts the value to
 * TMessage, or asks TryConvertData, then stores it as Data and calls the subclass's
 * HandleDataUpdated. Dispose and OnDestroy both drop the inner model and the data; only Dispose
 * calls HandleOnDispose.
 */
using System;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
    /// <summary>
    /// A game context model that is also the scene-wide singleton of its own type (TSelf), so
    /// callers reach it as TSelf.Instance. The property handling is that of GameContextModel&lt;T&gt;.
    /// </summary>
    public class GameContextModel<TMessage, TSelf> : Singleton<TSelf>, IDisposable, IGameContextModel
        where TSelf : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Typed as object so every value reaches Receive, where the TMessage check and conversion
        /// happen.
        /// </summary>
        private class Model : GameContextModel<object>
        {
            public GameContextModel<TMessage, TSelf> owner;

            /// <summary>
            /// This is the only path by which data reaches the owner; it replaces the inner model's
            /// own handling.
            /// </summary>
            protected override void HandleDataUpdated(object data)
            {
                owner.Receive(data);
            }
        }

        private Model _model;
        private TMessage _data;

        private Model Inner
        {
            get
            {
                if (_model == null)
                {
                    // Made lazily, so reading PropertyName or calling an Init overload creates it.
                    // After Dispose or OnDestroy, the next access makes a fresh, uninitialized
                    // one.
                    _model = new Model { owner = this };
                }
                return _model;
            }
        }

        protected TMessage Data
        {
            get { return _data; }
        }

        public string PropertyName
        {
            get { return Inner.PropertyName; }
        }

        public bool HasData()
        {
            return _data != null;
        }

        public void InitGameContextModel(IGameContextController gcController)
        {
#pragma warning disable 618
            // Suppresses the obsolete-member warning CS0618 for the one-argument inner overload.
            Inner.InitGameContextModel(gcController);
#pragma warning restore 618
        }

        public void InitGameContextModel(IGameContextController gcController, string propertyName, CacheDataType cacheType, bool optional)
        {
            Inner.InitGameContextModel(gcController, propertyName, cacheType, optional);
        }

        public void Dispose()
        {
            if (_model != null)
            {
                _model.Dispose();
                _model = null;
            }
            // Cleared so HasData reports false once the model is disposed.
            _data = default(TMessage);
            HandleOnDispose();
        }

        /// <summary>
        /// A destroyed model stops observing its property.
        /// </summary>
        protected override void OnDestroy()
        {
            if (_model != null)
            {
                _model.Dispose();
                _model = null;
            }
            _data = default(TMessage);
            base.OnDestroy();
        }

        protected virtual void HandleOnDispose()
        {
        }

        protected virtual void HandleDataUpdated(TMessage data)
        {
        }

        /// <summary>
        /// Reads a property value of another message type as TMessage; false keeps the previous data.
        /// </summary>
        protected virtual bool TryConvertData(object value, out TMessage data)
        {
            data = default(TMessage);
            return false;
        }

        private void Receive(object value)
        {
            TMessage data;
            // A null value is taken as cleared data, not as a failed conversion; HandleDataUpdated
            // still runs.
            if (value == null || value is TMessage)
            {
                data = (TMessage) value;
            }
            else if (!TryConvertData(value, out data))
            {
                // On failure Data keeps its previous value and HandleDataUpdated is not called.
                UnityEngine.Debug.Log("Failed to cast type " + value.GetType() + " to type: " + typeof(TMessage));
                return;
            }
            _data = data;
            HandleDataUpdated(data);
        }
    }
}
