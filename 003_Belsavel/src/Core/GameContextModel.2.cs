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
        private class Model : GameContextModel<TMessage>
        {
            public GameContextModel<TMessage, TSelf> owner;

            public TMessage Value
            {
                get { return Data; }
            }

            protected override void HandleDataUpdated(TMessage data)
            {
                owner.HandleDataUpdated(data);
            }
        }

        private Model _model;

        private Model Inner
        {
            get
            {
                if (_model == null)
                {
                    _model = new Model { owner = this };
                }
                return _model;
            }
        }

        protected TMessage Data
        {
            get { return Inner.Value; }
        }

        public string PropertyName
        {
            get { return Inner.PropertyName; }
        }

        public bool HasData()
        {
            return Inner.HasData();
        }

        public void InitGameContextModel(IGameContextController gcController)
        {
#pragma warning disable 618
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
            base.OnDestroy();
        }

        protected virtual void HandleOnDispose()
        {
        }

        protected virtual void HandleDataUpdated(TMessage data)
        {
        }
    }
}
