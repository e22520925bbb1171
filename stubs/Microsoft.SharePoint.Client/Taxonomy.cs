// Stands in for Microsoft.SharePoint.Client.Taxonomy: term sets kept by the stand-in site and taxonomy column values
// written as "-1;#Label|TermId".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client.Taxonomy
{
    public class Term : ClientObject
    {
        internal Term(ClientRuntimeContext context, JObject data) : base(context, data) { }
        public Guid Id => (Guid)P("Id");
        public string Name => (string)P("Name");
    }

    public class TermCollection : ClientObjectCollection<Term>
    {
        readonly Guid _term_set;
        internal TermCollection(ClientRuntimeContext context, Guid term_set) : base(context) { _term_set = term_set; }
        protected override IEnumerable<Term> FetchItems()
            => Ctx.Call("GET", "terms", Q("termset", _term_set.ToString())).Select(t => new Term(Context, (JObject)t));
    }

    public class TermSet : ClientObject
    {
        readonly Guid _id;
        internal TermSet(ClientRuntimeContext context, Guid id) : base(context, new JObject()) { _id = id; }
        public Guid Id => _id;
        public TermCollection GetAllTerms() => new TermCollection(Context, _id);
    }

    public class TermStore : ClientObject
    {
        internal TermStore(ClientRuntimeContext context) : base(context, new JObject()) { }
        public TermSet GetTermSet(Guid term_set_id) => new TermSet(Context, term_set_id);
    }

    public class TermStoreCollection
    {
        readonly ClientRuntimeContext _context;
        internal TermStoreCollection(ClientRuntimeContext context) { _context = context; }
        /// <summary>
        /// Ignores the id and gives a store for any value, whereas the library looks the store up
        /// by it.
        /// </summary>
        public TermStore GetById(Guid id) => new TermStore(_context);
    }

    public class TaxonomySession : ClientObject
    {
        TaxonomySession(ClientRuntimeContext context) : base(context, new JObject()) { }
        public static TaxonomySession GetTaxonomySession(ClientRuntimeContext context) => new TaxonomySession(context);
        public TermStoreCollection TermStores => new TermStoreCollection(Context);
    }

    public class TaxonomyField : Field
    {
        readonly Field _field;
        public TaxonomyField(ClientObject field) : base(field.Context, null) { _field = (Field)field; }
        protected override JObject Fetch() => _field.Fetched();

        Guid Attr(string name) => Guid.TryParse((string)XElement.Parse(SchemaXml).Attribute(name), out var g) ? g : Guid.Empty;
        public Guid SspId => Attr("SSPID");
        public Guid TermSetId => Attr("TERMSETID");
        public bool AllowMultipleValues => (string)XElement.Parse(SchemaXml).Attribute("Type") == "TaxonomyFieldTypeMulti";

        public void SetFieldValueByTerm(ListItem item, Term term, int lcid) => SetFieldValueByCollection(item, new[] { term }, lcid);

        public void SetFieldValueByCollection(ListItem item, IEnumerable<Term> terms, int lcid)
            => item[InternalName] = string.Join(";", terms.Select(t => $"-1;#{t.Name}|{t.Id}"));
    }
}
