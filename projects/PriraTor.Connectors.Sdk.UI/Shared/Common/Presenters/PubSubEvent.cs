using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters
{
    /// <summary>
    /// One named message of the browse window's presenters: each publish queues every subscriber on the window's
    /// dispatcher, so handlers run after PublishAsync returns.
    /// </summary>
    public class PubSubEvent<T>
    {
        private readonly Dispatcher _dispatcher;
        private readonly HashSet<Action<T>> _subscribers = new HashSet<Action<T>>();

        public PubSubEvent(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public void PublishAsync(T args = default)
        {
            foreach (var subscriber in _subscribers)
                _dispatcher.InvokeAsync(() => subscriber(args), DispatcherPriority.Normal);
        }

        public void Subscribe(Action<T> callback)
        {
            _subscribers.Add(callback);
        }

        public void Unsubscribe(Action<T> callback)
        {
            _subscribers.Remove(callback);
        }
    }
}
