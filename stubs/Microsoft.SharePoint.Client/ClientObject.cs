// Stands in for Microsoft.SharePoint.Client.ClientObject, ClientObjectCollection<T> and the Include extensions: an
// object's properties come from the stand-in site's JSON, fetched when loaded (or on first read).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client
{
    public abstract class ClientObject
    {
        protected JObject _data;

        protected ClientObject(ClientRuntimeContext context, JObject data = null) { Context = context; _data = data; }

        public ClientRuntimeContext Context { get; }
        protected ClientContext Ctx => (ClientContext)Context;

        /// <summary>Reads the object's JSON from the site.</summary>
        protected virtual JObject Fetch() => _data;

        internal void Refresh() => _data = Fetch();

        protected JToken P(string name)
        {
            // Reading a property that was never loaded fetches it here, whereas the library throws
            // PropertyOrFieldNotInitializedException.
            if (_data == null) Refresh();
            return _data[name];
        }

        protected static Dictionary<string, string> Q(params string[] pairs)
        {
            var q = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) q[pairs[i]] = pairs[i + 1];
            return q;
        }

        public void DeleteObject() => Context.Queue(Delete);
        protected virtual void Delete() => throw new NotSupportedException($"The stand-in site cannot delete a {GetType().Name}");
    }

    public abstract class ClientObjectCollection<T> : ClientObject, IEnumerable<T> where T : ClientObject
    {
        List<T> _items;

        protected ClientObjectCollection(ClientRuntimeContext context) : base(context) { }

        protected abstract IEnumerable<T> FetchItems();

        protected override JObject Fetch() { _items = FetchItems().ToList(); return new JObject(); }

        internal List<T> Fetched() { Refresh(); return _items; }

        public IEnumerator<T> GetEnumerator() { if (_items == null) Refresh(); return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class ClientObjectQueryableExtension
    {
        /// <summary>
        /// Both return the source unchanged, so the listed properties limit nothing, unlike the
        /// library's queries.
        /// </summary>
        public static IEnumerable<T> Include<T>(this IEnumerable<T> source, params Expression<Func<T, object>>[] retrievals) where T : ClientObject => source;
        public static IEnumerable<T> IncludeWithDefaultProperties<T>(this IEnumerable<T> source, params Expression<Func<T, object>>[] retrievals) where T : ClientObject => source;
    }
}
