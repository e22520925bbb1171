/*
 * Collection of UploadFieldInfo items reachable by position, where they can also be replaced, and
 * by field name, which is read-only.
 */
using PriraTor.Connectors.HPRecordsManager.Library;
using Interop.TRIMSDK;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public interface IUploadFieldDictionary
    {
        int Count { get; }

        UploadFieldInfo this[int index]  { get; set; } 
        UploadFieldInfo this[string field_name] { get; } 

        void Add(UploadFieldInfo upload_field);
    }
}
