using LUILib;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A searchable field of a view: QueryName is what a DAS URL names it by, ViewLevel the level of a multi-level
    /// view it belongs to (null when the view has one level).
    /// </summary>
    public class ViewFieldInfo
    {
        public ViewFieldInfo()
        {
        }

        public ViewFieldInfo(string query_name, DASFieldType field_type, string caption, string field_name)
        {
            QueryName = query_name;
            FieldType = field_type;
            Caption = caption;
            FieldName = field_name;
        }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string QueryName { get; set; }

        public DASFieldType FieldType { get; set; }

        public int? ViewLevel { get; set; }
    }
}
