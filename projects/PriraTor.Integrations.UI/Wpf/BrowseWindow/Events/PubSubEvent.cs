/*
 * Keeps a set of subscriber delegates and, on publish, queues each one on the dispatcher at Normal
 * priority rather than calling it. PublishAsync therefore returns before any handler runs, and the
 * handlers later run on the dispatcher's thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Events
{
    internal class PubSubEvent<T>
    {
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// Being a HashSet, subscribing an equal delegate twice keeps one entry. Delegates compare
        /// by target and method, so Unsubscribe can remove one built again from the same method
        /// group.
        /// </summary>
        private readonly HashSet<Delegate> _subscribers;

        public PubSubEvent(Dispatcher dispatcher)
        {
            this._dispatcher = dispatcher;

            this._subscribers = new HashSet<Delegate>();
        }

        public void PublishAsync(T args = default)
        {
            foreach (var subscriber in this._subscribers)
            {
                if (subscriber is Action<T> action_subscriber)
                {
                    this._dispatcher.InvokeAsync(() => action_subscriber(args), DispatcherPriority.Normal);
                }
                else if (subscriber is Func<T, Task> function_subscriber)
                {
                    // The Task returned by an async subscriber is not awaited here, so
                    // PublishAsync does not wait for it to finish.
                    this._dispatcher.InvokeAsync(() => function_subscriber(args), DispatcherPriority.Normal);
                }
                else
                {
                    throw new Exception("Unexpected delegate type " + subscriber.GetType().FullName);
                }
            }
        }

        public void Subscribe(Action<T> callback)
        {
            this._subscribers.Add(callback);
        }
		
        public void Subscribe(Func<T, Task> callback)
        {
            this._subscribers.Add(callback);
        }

        public void Unsubscribe(Action<T> callback)
        {
            this._subscribers.Remove(callback);
        }

        public void Unsubscribe(Func<T, Task> callback)
        {
            this._subscribers.Remove(callback);
        }
    }
}
