using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>A saved TRIM record search as sent to the client.</summary>
    [DataContract]
    public class RecordSearchInfo : IRecordSearchInfo
    {
        /// <summary>A null search gives null.</summary>
        internal static RecordSearchInfo FromRecordSearch(Interop.TRIMSDK.RecordSearch search)
        {
            if (search == null) return null;
            return new RecordSearchInfo { Name = search.Name, Uri = search.Uri };
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Uri { get; set; }
    }
}
