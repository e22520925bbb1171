// Stands in for the RE7 batch objects (Eltelix.PIA.RE7.BatchData: CBatchAPI, CTempRecords): a gift batch is a Batch
// row of the database file holding its field definitions (BatchFields) and its entered records (TempRecords).
using System.Linq;
using System.Xml.Linq;
using BBREAPI7;

namespace Eltelix.PIA.RE7.BatchData
{
    public class CBatchAPI : DataObject
    {
        internal override string Table => "Batch";
        internal override int IdField => 1;

        /// <summary>A new batch is not deleted.</summary>
        public new void Init(IBBSessionContext context)
        {
            base.Init(context);
            Row.SetAttributeValue("f5", "0");
        }

        public void LoadByNumber(string batch_number) => LoadByNumber(2, batch_number);

        public object BatchFields => Child<CBatchFields, CBatchField>("BatchFields");

        public object TempRecords => Child<CTempRecords, CTempRecord>("TempRecords");

        /// <summary>Fields copied without a name take the name the database gives that field number and meta object.</summary>
        public new void Save()
        {
            foreach (var field in Row.Element("BatchFields")?.Elements("BatchField").Where(f => f.Attribute("f10") == null) ?? Enumerable.Empty<XElement>())
                field.SetAttributeValue("f10", (string)Context.Store.Root.Descendants("BatchField").FirstOrDefault(f => f.Attribute("f10") != null && (string)f.Attribute("f3") == (string)field.Attribute("f3") && (string)f.Attribute("f4") == (string)field.Attribute("f4"))?.Attribute("f10"));
            base.Save();
        }
    }

    public class CTempRecords : Collection<CTempRecord>
    {
        public void Save() => Context.Store.Save();
    }

    /// <summary>One entered batch record: its values by batch field number, and the gift it makes.</summary>
    public class CTempRecord : DataObject
    {
        internal override string Table => "TempRecord";

        public CGift Gift
        {
            get
            {
                var gift = new CGift();
                var row = Row.Element("Gift");
                if (row == null)
                    Row.Add(row = new XElement("Gift"));
                gift.Bind(Context, row);
                return gift;
            }
        }
    }
}
