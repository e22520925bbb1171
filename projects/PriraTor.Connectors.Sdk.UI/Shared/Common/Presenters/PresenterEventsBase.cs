/*
 * Hands out named PubSubEvents, each made on first request with the constructor's dispatcher and
 * reused afterwards, so publishers and subscribers asking for one name share it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters
{
    public class PresenterEventsBase
    {
        private readonly Dispatcher _dispatcher;
        private readonly Dictionary<string, object> _pubSubs = new Dictionary<string, object>();

        public PresenterEventsBase(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));
        }

        protected PubSubEvent<T> GetPubSub<T>(string name)
        {
            if (!_pubSubs.ContainsKey(name))
                _pubSubs.Add(name, new PubSubEvent<T>(_dispatcher));

            // Null when the name was first asked for with another T.
            return _pubSubs[name] as PubSubEvent<T>;
        }
    }
}
