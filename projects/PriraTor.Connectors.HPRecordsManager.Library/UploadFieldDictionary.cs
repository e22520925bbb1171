/*
 * Holds upload field descriptions in insertion order and is serialized as a data contract through
 * its private list. Fields can be read or replaced by position, or looked up by name with a
 * case-insensitive linear scan.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public class UploadFieldDictionary : IUploadFieldDictionary
    {
        [DataMember]
        private List<UploadFieldInfo> _fields;

        public UploadFieldDictionary()
        {
            _fields = new List<UploadFieldInfo>();
        }

        /// <summary>
        /// Returns the first field whose name matches when case is ignored, so with duplicate names
        /// the later entries are never found by name; no match gives null.
        /// </summary>
        private UploadFieldInfo GetFieldByName(string name)
        {
            UploadFieldInfo uploadFieldInfo = null;

            foreach (UploadFieldInfo fieldInfo in _fields)
            {
                if (string.Compare(fieldInfo.FieldName, name, ignoreCase: true) == 0)
                {
                    uploadFieldInfo = fieldInfo;
                    break;
                }
            }

            return uploadFieldInfo;
        }

        /// <summary>
        /// Add does not check for an existing name.
        /// </summary>
        public void Add(UploadFieldInfo upload_field)
        {
            _fields.Add(upload_field);
        }

        public UploadFieldInfo this[string field_name]
        {
            get
            {
                return GetFieldByName(field_name);
            }
        }

        public UploadFieldInfo this[int index]
        {
            get
            {
                return _fields[index];
            }
            set
            {
                _fields[index] = value;
            }
        }

        public int Count
        {
            get
            {
                return _fields.Count;
            }
        }
    }
}
