/*
 * Declares the ServiceStack request object for POST /ExternalIcon. Typed clients get an
 * ExternalIconsResponse back, and the object holds one external icon's fields as DataContract
 * members named with an ExternalIcon prefix. Each getter passes its private backing field and a
 * PropertyIds.ExternalIcon* key to the inherited setPropertyValue, caches the result in the field
 * and returns it. Each setter stores the value unchanged. Most members are documented for GET
 * only; FileName, Name and Source are the writable ones, and Name is the only required member.
 */
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Definition of an ExternalIcon object.
    /// </summary>
    [Route("/ExternalIcon", "POST")]
    [Api("Update a ExternalIcon object.",
            BodyParameter = 0
            )]
    [DataContract]
    public class ExternalIcon : TrimMainObject, IReturn<ExternalIconsResponse>
    {
        /// <summary>
        /// Reports BaseObjectTypes.ExternalIcon through the TrimMainObject hook, matching the
        /// ExternalIcon* keys used by every getter below.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ExternalIcon;
        }
        TrimDateTime _dateModified;
        /// <summary>
        /// Documented as DataType object because the member is a TrimDateTime wrapper. The GET Verb
        /// keeps it out of the POST description.
        /// </summary>
        [DataMember(Name = "ExternalIconDateModified")]
        [ApiMember(     Name = "ExternalIconDateModified",
                        DataType = "object",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimDateTime DateModified
        {
            get
            {
                _dateModified = this.setPropertyValue(_dateModified, PropertyIds.ExternalIconDateModified);
                return _dateModified;
            }
            set
            {
                _dateModified = value;
            }
        }
        /// <summary>
        /// A 64-bit size documented as integer, so sizes past 2147483647 bytes still fit.
        /// </summary>
        TrimProperty<long> _documentSize;
        [DataMember(Name = "ExternalIconDocumentSize")]
        [ApiMember(     Name = "ExternalIconDocumentSize",
                        DataType = "integer",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<long> DocumentSize
        {
            get
            {
                _documentSize = this.setPropertyValue(_documentSize, PropertyIds.ExternalIconDocumentSize);
                return _documentSize;
            }
            set
            {
                _documentSize = value;
            }
        }
        TrimStringProperty _extension;
        [DataMember(Name = "ExternalIconExtension")]
        [ApiMember(     Name = "ExternalIconExtension",
                        DataType = "string",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimStringProperty Extension
        {
            get
            {
                _extension = this.setPropertyValue(_extension, PropertyIds.ExternalIconExtension);
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        /// <summary>
        /// FileName carries no Verb restriction, so it is documented as settable in the POST body,
        /// unlike Extension above.
        /// </summary>
        TrimStringProperty _fileName;
        [DataMember(Name = "ExternalIconFileName")]
        [ApiMember(     Name            = "ExternalIconFileName",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty FileName
        {
            get
            {
                _fileName = this.setPropertyValue(_fileName, PropertyIds.ExternalIconFileName);
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        TrimProperty<long> _hash;
        /// <summary>
        /// Hash is held as TrimProperty&lt;long&gt; and documented as a GET-only integer.
        /// </summary>
        [DataMember(Name = "ExternalIconHash")]
        [ApiMember(     Name = "ExternalIconHash",
                        DataType = "integer",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimProperty<long> Hash
        {
            get
            {
                _hash = this.setPropertyValue(_hash, PropertyIds.ExternalIconHash);
                return _hash;
            }
            set
            {
                _hash = value;
            }
        }

        TrimStringProperty _name;
        /// <summary>
        /// Name is the only member in this class marked IsRequired true. This class itself does not
        /// reject a request without one.
        /// </summary>
        [DataMember(Name = "ExternalIconName")]
        [ApiMember(     Name            = "ExternalIconName",
                        DataType        = "string",
                        IsRequired      = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = this.setPropertyValue(_name, PropertyIds.ExternalIconName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        TrimStringProperty _source;
        [DataMember(Name = "ExternalIconSource")]
        [ApiMember(     Name            = "ExternalIconSource",
                        DataType        = "string",
                        IsRequired      = false)]
        public TrimStringProperty Source
        {
            get
            {
                _source = this.setPropertyValue(_source, PropertyIds.ExternalIconSource);
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        /// <summary>
        /// Store is an ElectronicStoreRef documented as an object, and StoreID below is a separate
        /// string. Both are GET-only and read through distinct keys, so nothing here keeps them in
        /// agreement.
        /// </summary>
        ElectronicStoreRef _store;
        [DataMember(Name = "ExternalIconStore")]
        [ApiMember(     Name = "ExternalIconStore",
                        DataType = "object",
                        IsRequired = false, Verb = "GET"
          )]
        public ElectronicStoreRef Store
        {
            get
            {
                _store = this.setPropertyValue(_store, PropertyIds.ExternalIconStore);
                return _store;
            }
            set
            {
                _store = value;
            }
        }
        TrimStringProperty _storeID;
        [DataMember(Name = "ExternalIconStoreID")]
        [ApiMember(     Name = "ExternalIconStoreID",
                        DataType = "string",
                        IsRequired = false, Verb = "GET"
          )]
        public TrimStringProperty StoreID
        {
            get
            {
                // Reads through PropertyIds.ExternalIconStoreID and caches the returned wrapper,
                // the same pattern every other property in this class uses.
                _storeID = this.setPropertyValue(_storeID, PropertyIds.ExternalIconStoreID);
                return _storeID;
            }
            set
            {
                _storeID = value;
            }
        }


    }
}
