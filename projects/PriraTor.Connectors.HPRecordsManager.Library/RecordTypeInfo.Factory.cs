/*
 * Builds a RecordTypeInfo directly from a TRIM SDK record type, copying its Uri and name plus the
 * three capability flags that this part of the class declares.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordTypeInfo
    {
        public bool AllowReplace { get; set; }
        public bool AllowVersions { get; set; }
        public bool HasElectronicStore { get; set; }

        /// <summary>A null record type gives null.</summary>
        internal static RecordTypeInfo FromRecordType(Interop.TRIMSDK.RecordType record_type)
        {
            if (record_type == null) return null;
            // No shared ConvertTo helper is called here, so only these five properties are filled
            // and every other property keeps its default.
            return new RecordTypeInfo
            {
                Uri = record_type.Uri,
                Name = record_type.Name,
                AllowReplace = record_type.AllowReplace,
                AllowVersions = record_type.AllowVersions,
                HasElectronicStore = record_type.HasElectronicStore
            };
        }
    }
}
