// Stands in for an RE7 API record object (CFund, CAppeal, CPackage, CGift, ...): its fields by number, kept in the
// row of its table in the database file (a flag as -1 or 0, an enum as its number); the record id is the row's id.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace BBREAPI7
{
    public abstract class DataObject : IBBDataObject, IBBMetaField, IBBDisposable
    {
        internal SessionContext Context;
        internal XElement Row;
        internal XElement Owner;

        internal virtual string Table => GetType().Name.Substring(1);

        /// <summary>The number of the field that holds the record id, or 0.</summary>
        internal virtual int IdField => 0;

        private string Key(object field)
        {
            int number = Convert.ToInt32(field);
            return number == IdField ? "id" : "f" + number;
        }

        public dynamic this[object field]
        {
            // As the API does, an unsaved record's id reads -1.
            get => (string)Row.Attribute(Key(field)) ?? (Key(field) == "id" && Row.Parent == null ? "-1" : null);
            set => Row.SetAttributeValue(Key(field), value is bool b ? (b ? "-1" : "0") : value is Enum ? Convert.ToInt32(value).ToString() : Convert.ToString((object)value, CultureInfo.InvariantCulture));
        }

        public int Count => Row.Attributes().Select(a => a.Name.LocalName).Where(n => n.StartsWith("f")).Select(n => int.Parse(n.Substring(1))).DefaultIfEmpty().Max();

        public bool[] ReadOnly => new bool[Count + 1];

        string IBBMetaField.this[int field] => Key(field);

        public virtual void Init(IBBSessionContext context)
        {
            Context = (SessionContext)context;
            Owner = Context.Store.Root;
            Row = new XElement(Table);
        }

        public void Init(ref IBBSessionContext context) => Init(context);

        internal void Bind(SessionContext context, XElement row)
        {
            Context = context;
            Row = row;
            Owner = row.Parent;
        }

        public void Load(int record_id) => Bind(Context, Rows().FirstOrDefault(r => (int?)r.Attribute("id") == record_id) ?? throw new ArgumentException($"{Table} record {record_id} does not exist"));

        public void Load(int record_id, bool read_only) => Load(record_id);

        public void LoadByField(object unique_field, object value) => LoadByNumber(FieldOf(unique_field), value);

        internal void LoadByNumber(int field, object value) => Bind(Context, Rows().FirstOrDefault(r => string.Equals((string)r.Attribute(Key(field)), Convert.ToString(value), StringComparison.CurrentCultureIgnoreCase)) ?? throw new ArgumentException($"{Table} '{value}' does not exist"));

        /// <summary>The field number a unique-field value of this record type names.</summary>
        internal virtual int FieldOf(object unique_field) => throw new NotSupportedException(unique_field.ToString());

        internal System.Collections.Generic.IEnumerable<XElement> Rows() => Context.Store.Root.Descendants(Table);

        internal TC Child<TC, T>(string name) where TC : Collection<T>, new() where T : DataObject, new()
        {
            var children = new TC { Context = Context, Owner = Row.Element(name) };
            if (children.Owner == null)
                Row.Add(children.Owner = new XElement(name));
            return children;
        }

        public void Validate() { }

        public void Save()
        {
            if (Row.Parent == null)
            {
                Row.SetAttributeValue("id", Context.Store.Root.Descendants().Select(r => (int?)r.Attribute("id") ?? 0).DefaultIfEmpty().Max() + 1);
                Owner.Add(Row);
            }
            Context.Store.Save();
        }

        public void CloseDown() { }
    }
}
