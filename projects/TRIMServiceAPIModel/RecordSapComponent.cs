/*
 * Describes a RecordSapComponent as a ServiceStack data contract bound to POST
 * /RecordSapComponent. It builds on TrimChildObject and declares no IReturn response type. Each
 * property keeps a null backing field, a getter that passes the field and a key to the inherited
 * setPropertyValue and stores the result, and a setter that stores the value unchanged. Wire names
 * carry a RecordSapComponent prefix, except FromFileName, which is keyed by a plain string.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Route("/RecordSapComponent", Verbs="POST")]
    [ServiceStack.Api("Update a RecordSapComponent object.", BodyParameter=0)]
    public class RecordSapComponent
        : TrimChildObject
    {
        /// <summary>
        /// A raw string rather than a TrimStringProperty wrapper, keyed by the literal
        /// "FromFileName" instead of a PropertyIds value. It has no ApiMember metadata.
        /// </summary>
        private string _fromFileName = null; // @DataMember

        [DataMember(Name = "FromFileName")]
        public string FromFileName
        {
            get
            {
                // Whatever setPropertyValue returns replaces the field, so a value assigned
                // through the setter is only seen after passing through this call.
                _fromFileName = setPropertyValue(_fromFileName, "FromFileName");
                return _fromFileName;
            }
            set
            {
                _fromFileName =  value;
            }
        }
    

        /// <summary>
        /// Gives TrimChildObject code the BaseObjectTypes constant this class stands for.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordSapComponent;
        }
        /// <summary>
        /// The string members below share the wrapper pattern: a null field until the getter runs,
        /// then the result of setPropertyValue.
        /// </summary>
        private TrimStringProperty _applicationVersion = null; // @DataMember

        [DataMember(Name="RecordSapComponentApplicationVersion")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentApplicationVersion")] 
        public TrimStringProperty ApplicationVersion
        {
            get
            {
                _applicationVersion = setPropertyValue(_applicationVersion, PropertyIds.RecordSapComponentApplicationVersion); 
                return _applicationVersion; 
            }
            set  { _applicationVersion =  value; }
        }
    
        /// <summary>
        /// ArchiveDate and DateModified, further down, are separate TrimDateTime fields under
        /// different keys, each listed as an object in the metadata.
        /// </summary>
        private TrimDateTime _archiveDate = null; // @DataMember

        [DataMember(Name="RecordSapComponentArchiveDate")]
        [ApiMember(DataType="object", IsRequired=false, Name="RecordSapComponentArchiveDate")] 
        public TrimDateTime ArchiveDate
        {
            get
            {
                _archiveDate = setPropertyValue(_archiveDate, PropertyIds.RecordSapComponentArchiveDate); 
                return _archiveDate; 
            }
            set  { _archiveDate =  value; }
        }
    
        private TrimStringProperty _archiveLinkVersion = null; // @DataMember

        [DataMember(Name="RecordSapComponentArchiveLinkVersion")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentArchiveLinkVersion")] 
        public TrimStringProperty ArchiveLinkVersion
        {
            get
            {
                _archiveLinkVersion = setPropertyValue(_archiveLinkVersion, PropertyIds.RecordSapComponentArchiveLinkVersion); 
                return _archiveLinkVersion; 
            }
            set  { _archiveLinkVersion =  value; }
        }
    
        /// <summary>
        /// Wrapped long described as integer. Its ApiMember is tagged with Verb GET, while several
        /// members here have no Verb.
        /// </summary>
        private TrimProperty<long> _bytes = null; // @DataMember

        [DataMember(Name="RecordSapComponentBytes")]
        [ApiMember(DataType="integer", IsRequired=false, Verb="GET", Name="RecordSapComponentBytes")] 
        public TrimProperty<long> Bytes
        {
            get
            {
                _bytes = setPropertyValue(_bytes, PropertyIds.RecordSapComponentBytes); 
                return _bytes; 
            }
            set  { _bytes =  value; }
        }
    
        private TrimStringProperty _characterSet = null; // @DataMember

        [DataMember(Name="RecordSapComponentCharacterSet")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentCharacterSet")] 
        public TrimStringProperty CharacterSet
        {
            get
            {
                _characterSet = setPropertyValue(_characterSet, PropertyIds.RecordSapComponentCharacterSet); 
                return _characterSet; 
            }
            set  { _characterSet =  value; }
        }
    
        /// <summary>
        /// String identifier under its own key. It is independent of StoreId.
        /// </summary>
        private TrimStringProperty _componentId = null; // @DataMember

        [DataMember(Name="RecordSapComponentComponentId")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentComponentId")] 
        public TrimStringProperty ComponentId
        {
            get
            {
                _componentId = setPropertyValue(_componentId, PropertyIds.RecordSapComponentComponentId); 
                return _componentId; 
            }
            set  { _componentId =  value; }
        }
    
        private TrimStringProperty _contentType = null; // @DataMember

        [DataMember(Name="RecordSapComponentContentType")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentContentType")] 
        public TrimStringProperty ContentType
        {
            get
            {
                _contentType = setPropertyValue(_contentType, PropertyIds.RecordSapComponentContentType); 
                return _contentType; 
            }
            set  { _contentType =  value; }
        }
    
        /// <summary>
        /// Second date field, which this class never derives from ArchiveDate.
        /// </summary>
        private TrimDateTime _dateModified = null; // @DataMember

        [DataMember(Name="RecordSapComponentDateModified")]
        [ApiMember(DataType="object", IsRequired=false, Name="RecordSapComponentDateModified")] 
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = setPropertyValue(_dateModified, PropertyIds.RecordSapComponentDateModified); 
                return _dateModified; 
            }
            set  { _dateModified =  value; }
        }
    
        /// <summary>
        /// Carries Verb GET in its ApiMember, as Bytes does.
        /// </summary>
        private TrimStringProperty _extension = null; // @DataMember

        [DataMember(Name="RecordSapComponentExtension")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="RecordSapComponentExtension")] 
        public TrimStringProperty Extension
        {
            get
            {
                _extension = setPropertyValue(_extension, PropertyIds.RecordSapComponentExtension); 
                return _extension; 
            }
            set  { _extension =  value; }
        }
    
        /// <summary>
        /// FileName and FromFileName are different fields under different keys, so setting one
        /// leaves the other untouched here.
        /// </summary>
        private TrimStringProperty _fileName = null; // @DataMember

        [DataMember(Name="RecordSapComponentFileName")]
        [ApiMember(DataType="string", IsRequired=false, Name="RecordSapComponentFileName")] 
        public TrimStringProperty FileName
        {
            get
            {
                _fileName = setPropertyValue(_fileName, PropertyIds.RecordSapComponentFileName); 
                return _fileName; 
            }
            set  { _fileName =  value; }
        }
    
        /// <summary>
        /// StoreId is a string and StoreUri an ElectronicStoreRef. Each is read under its own key,
        /// and neither is filled from the other in this class.
        /// </summary>
        private TrimStringProperty _storeId = null; // @DataMember

        [DataMember(Name="RecordSapComponentStoreId")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="RecordSapComponentStoreId")] 
        public TrimStringProperty StoreId
        {
            get
            {
                _storeId = setPropertyValue(_storeId, PropertyIds.RecordSapComponentStoreId); 
                return _storeId; 
            }
            set  { _storeId =  value; }
        }
    
        /// <summary>
        /// Nested ElectronicStoreRef, shown as an object in the metadata.
        /// </summary>
        private ElectronicStoreRef _storeUri = null; // @DataMember

        [DataMember(Name="RecordSapComponentStoreUri")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="RecordSapComponentStoreUri")] 
        public ElectronicStoreRef StoreUri
        {
            get
            {
                _storeUri = setPropertyValue(_storeUri, PropertyIds.RecordSapComponentStoreUri); 
                return _storeUri; 
            }
            set  { _storeUri =  value; }
        }
    
    
    }
}
