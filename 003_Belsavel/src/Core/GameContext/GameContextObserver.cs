/*
 * Connects the controller's observer interface to a C# event. Set propertyName and provider, then
 * call Subscribe; each OnNext then raises GameContextUpdated with the property name and the new
 * value. Dispose or OnCompleted ends the subscription, and Subscribe can then register it again.
 */
using System;

namespace Belsavel.Core.GameContext
{
    /// <summary>
    /// Watches one game context property on its provider and raises GameContextUpdated with the
    /// property's new value each time an update carries it.
    /// </summary>
    public class GameContextObserver : IPropertyObserver<GameContextMessage>, IDisposable
    {
        public delegate void GameContextUpdatedHandler(string propertyName, object value);

        /// <summary>
        /// Set this before updates arrive: the controller matches it against update keys through
        /// GetObservedProperty, and it matches a null name as an empty string.
        /// </summary>
        public string propertyName;
        public IPropertyObservable<GameContextMessage> provider;

        public event GameContextUpdatedHandler GameContextUpdated;

        private IDisposable _subscription;

        public void Subscribe()
        {
            // Without a provider nothing happens. While a subscription is held, a second call does
            // not register again.
            if (_subscription == null && provider != null)
            {
                _subscription = provider.Subscribe(this);
            }
        }

        public void Dispose()
        {
            if (_subscription != null)
            {
                _subscription.Dispose();
                _subscription = null;
            }
        }

        public string GetObservedProperty()
        {
            return propertyName;
        }

        /// <summary>
        /// The context message passed in is not forwarded; handlers get only the name and the
        /// property value.
        /// </summary>
        public void OnNext(GameContextMessage value, object propertyValue)
        {
            if (GameContextUpdated != null)
            {
                GameContextUpdated(propertyName, propertyValue);
            }
        }

        public void OnCompleted()
        {
            Dispose();
        }

        /// <summary>
        /// An error is only logged; the subscription stays in place.
        /// </summary>
        public void OnError(Exception exception)
        {
            UnityEngine.Debug.LogWarning("Game context observer for " + propertyName + ": " + exception.Message);
        }
    }
}
