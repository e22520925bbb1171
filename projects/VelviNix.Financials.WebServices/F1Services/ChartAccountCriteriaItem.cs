/*
 * One filter condition carried as four string attributes: a column named by ColumnId and
 * ColumnName, an Operator, and a single comparison value, Value1. Every value stays a string, and
 * nothing here converts, parses or checks the operator or the value. A null property is dropped
 * from the XML, so a condition with only some fields set serializes with fewer attributes.
 */
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccountCriteriaItem
    {
        private string columnIdField;
        private string columnNameField;
        private string operatorField;
        private string value1Field;

        [XmlAttributeAttribute()]
        public string ColumnId
        {
            get { return this.columnIdField; }
            set { this.columnIdField = value; }
        }

        [XmlAttributeAttribute()]
        public string ColumnName
        {
            get { return this.columnNameField; }
            set { this.columnNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string Operator
        {
            get { return this.operatorField; }
            set { this.operatorField = value; }
        }

        [XmlAttributeAttribute()]
        public string Value1
        {
            get { return this.value1Field; }
            set { this.value1Field = value; }
        }
    }
}
