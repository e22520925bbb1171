using LUILib;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The field types of the default document search fields, as the DAS field types they are.
    /// </summary>
    public static class FieldTypes
    {
        public const DASFieldType FieldText = DASFieldType.FieldText;
        public const DASFieldType FieldLong = DASFieldType.FieldLong;
        public const DASFieldType FieldDate = DASFieldType.FieldDate;
    }
}
