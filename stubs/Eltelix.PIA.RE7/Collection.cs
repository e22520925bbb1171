// Stands in for an RE7 API collection object (CFunds, CAppeals, a record's Packages, ...): the rows of one table, or
// the child rows a record holds, in the database file. Items are numbered from 1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BBREAPI7
{
    public abstract class Collection<T> : IEnumerable, IBBUICollection, IBBDisposable where T : DataObject, new()
    {
        internal SessionContext Context;
        internal XElement Owner;
        private bool _activeOnly;
        internal Func<XElement, bool> Filter = r => true;

        public object SortField { get; set; }
        public object SortOrder { get; set; }

        /// <summary>A top view of the whole table; an "Active" filter leaves out rows marked inactive="true".</summary>
        public void Init(IBBSessionContext context, object filter, bool read_only, string where_clause)
        {
            Context = (SessionContext)context;
            Owner = Context.Store.Root;
            _activeOnly = filter.ToString().Contains("Active");
        }

        public void Init(ref IBBSessionContext context, object filter, bool read_only, string where_clause) => Init(context, filter, read_only, where_clause);

        public void Init(IBBSessionContext context, object filter, string where_clause, bool read_only) => Init(context, filter, read_only, where_clause);

        public void Init(IBBSessionContext context, object filter, bool read_only) => Init(context, filter, read_only, "");

        public void Init(IBBSessionContext context, object filter, string where_clause) => Init(context, filter, false, where_clause);

        private List<T> Items()
        {
            var rows = Owner.Elements(new T().Table).Where(r => !_activeOnly || (string)r.Attribute("inactive") != "true").Where(Filter);
            if (SortField != null)
                rows = rows.OrderBy(r => (string)r.Attribute("f" + Convert.ToInt32(SortField)), StringComparer.CurrentCultureIgnoreCase);
            return rows.Select(r => { var item = new T(); item.Bind(Context, r); return item; }).ToList();
        }

        public int Count() => Items().Count;

        int IBBUICollection.Count => Count();

        object IBBUICollection.this[int index] => Item(index);

        [System.Runtime.CompilerServices.IndexerName("Entry")]
        public T this[int index] => Item(index);

        public T Item(int index) => Items()[index - 1];

        /// <summary>A new item in this collection; it is kept when the record holding the collection is saved.</summary>
        public T Add()
        {
            var item = new T();
            item.Bind(Context, new XElement(item.Table));
            Owner.Add(item.Row);
            item.Owner = Owner;
            return item;
        }

        public void Remove(object item) => ((DataObject)item).Row.Remove();

        public void Remove(object item, bool confirm) => Remove(item);

        public IEnumerator GetEnumerator() => Items().GetEnumerator();

        public void CloseDown() { }
    }
}
