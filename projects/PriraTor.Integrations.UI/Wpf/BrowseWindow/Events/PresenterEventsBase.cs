/*
 * Lazily creates and caches one PubSubEvent per name, all sharing the dispatcher passed to the
 * constructor. Derived event classes can therefore hand every caller the same instance for a given
 * name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Events
{
    internal class PresenterEventsBase
    {
        private readonly Dispatcher _dispatcher;

		private readonly Dictionary<string, object> _pubSubs;

		public PresenterEventsBase(Dispatcher dispatcher)
		{
			this._dispatcher = dispatcher ?? throw new ArgumentNullException(nameof(dispatcher));

			this._pubSubs = new Dictionary<string, object>();
		}

		protected PubSubEvent<T> GetPubSub<T>(string name)
		{
			if (!this._pubSubs.ContainsKey(name))
			{
				this._pubSubs.Add(name, new PubSubEvent<T>(this._dispatcher));
			}

			// If the name was first registered with a different T, the as cast yields null instead
			// of throwing.
			return this._pubSubs[name] as PubSubEvent<T>;
		}
    }
}
