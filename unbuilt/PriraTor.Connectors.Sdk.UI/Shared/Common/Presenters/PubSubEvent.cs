/*
 * Named publish/subscribe events whose handlers run through a WPF Dispatcher. PresenterEventsBase
 * creates one PubSubEvent<T> per name the first time that name is asked for, keeps it in a
 * dictionary, and gives every event the same dispatcher. PublishAsync queues each subscriber with
 * BeginInvoke, so handlers run later on the dispatcher's thread and the publisher does not wait
 * for them.
 */
using System.Collections.Generic;
using System.Windows.Threading;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters
{
    public class PubSubEventArgs<T>
    {
        public T Value { get; }

        public PubSubEventArgs(T value)
        {
            Value = value;
        }
    }

    public class PresenterEventsBase
    {
        private readonly Dispatcher _dispatcher;
        private readonly Dictionary<string, object> _pubSubs;

        public PresenterEventsBase(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher ?? throw new System.ArgumentNullException(nameof(dispatcher));
            _pubSubs = new Dictionary<string, object>();
        }

        /// <summary>
        /// Gets a strongly type PubSubEvent based on the name provided.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        protected PubSubEvent<T> GetPubSub<T>(string name)
        {
            // The first call for a name fixes its T; if a later call asks for that name with a
            // different T, the stored entry stays and the as cast yields null.
            if (!_pubSubs.ContainsKey(name))
            {
                _pubSubs.Add(name, new PubSubEvent<T>(_dispatcher));
            }

            return _pubSubs[name] as PubSubEvent<T>;
        }
    }

    public class PubSubEvent<T>
    {
        public delegate void Subscription(PubSubEventArgs<T> args);

        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// A set, so subscribing an equal delegate twice (same target and method) adds nothing, and
        /// each callback is queued at most once per publish.
        /// </summary>
        private readonly HashSet<Subscription> _subscribers;

        public PubSubEvent(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
            _subscribers = new HashSet<Subscription>();
        }

        /// <summary>
        /// If no value is passed, subscribers receive default(T); each subscriber gets its own
        /// PubSubEventArgs wrapping the same value.
        /// </summary>
        public void PublishAsync(T args = default(T))
        {
            foreach (var subscriber in _subscribers)
            {
                _dispatcher.BeginInvoke(subscriber, new PubSubEventArgs<T>(args));
            }
        }

        public void Subscribe(Subscription callback)
        {
            _subscribers.Add(callback);
        }

        public void Unsubscribe(Subscription callback)
        {
            _subscribers.Remove(callback);
        }
    }
}
