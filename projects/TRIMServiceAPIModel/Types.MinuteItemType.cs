/*
 * Defines the MinuteItemType data contract, a TrimMainObject posted to /MinuteItemType that
 * returns MinuteItemTypesResponse through IReturn and declares ITrimAccessControl. Besides a
 * required name and GET-only document metadata, it has three access-control members. Those members
 * are keyed by literal strings rather than PropertyIds entries and have no ApiMember attributes.
 * All getters share one pattern: pass the backing field and key to the inherited setPropertyValue,
 * store the result in the field, then return it. Setters assign the field directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MinuteItemType
    ///</Summary>
    [Route("/MinuteItemType", "POST")]
    [ApiAttribute(Description="Update a MinuteItemType object.", BodyParameter=0)]
    [DataContract]
    public partial class MinuteItemType
        : TrimMainObject
          , IReturn<MinuteItemTypesResponse>
          , ITrimAccessControl
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Reports BaseObjectTypes.MinuteItemType for this main object.
            return BaseObjectTypes.MinuteItemType;
        }

        TrimAccessControlList _accessControlList;
        ///<summary>
        /// Get/Set the access control setting.
        ///</summary>
        [DataMember(Name="AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Looked up with the string "AccessControlList" and serialized under the same
                // name, without the MinuteItemType prefix that most members here use.
                _accessControlList = this.setPropertyValue<GARROLOR.ServiceModel.TrimAccessControlList>(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }           
        }

        string[] _allowedAccessControls;
        ///<summary>
        /// These are the access control strings which this object can accept.
        ///</summary>
        [DataMember(Name="AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // A plain string array with no TrimProperty wrapper, read through setPropertyValue
                // under the key "AllowedAccessControls".
                _allowedAccessControls = this.setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }           
        }

        TrimStringProperty _accessControl;
        ///<summary>
        /// An encoded string containing the access control settings for the object.
        ///</summary>
        [DataMember(Name="MinuteItemTypeAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                // The lookup key is "AccessControl" while the serialized name is
                // "MinuteItemTypeAccessControl", so renaming one leaves the other unchanged.
                _accessControl = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_accessControl, "AccessControl");
                return _accessControl;
            }
            set
            {
                _accessControl = value;
            }           
        }

        TrimDateTime _docDateModified;
        ///<summary>
        /// .Doc Date Modified  '_TI_HlbDtMd_3801023'
        ///</summary>
        [DataMember(Name="MinuteItemTypeDocDateModified")]
        [ApiMember(Verb="GET", Name="MinuteItemTypeDocDateModified", IsRequired=false, DataType="object")]
        public TrimDateTime DocDateModified
        {
            get
            {
                // The document properties from here to DocStoreId are GET-only and keyed by
                // PropertyIds entries specific to MinuteItemType, not the MinuteItem ones.
                _docDateModified = this.setPropertyValue<GARROLOR.ServiceModel.TrimDateTime>(_docDateModified, PropertyIds.MinuteItemTypeDocDateModified);
                return _docDateModified;
            }
            set
            {
                _docDateModified = value;
            }           
        }

        TrimStringProperty _docExtension;
        ///<summary>
        /// .Doc Extension  '_TI_HlbExt_3801023'
        ///</summary>
        [DataMember(Name="MinuteItemTypeDocExtension")]
        [ApiMember(Verb="GET", Name="MinuteItemTypeDocExtension", IsRequired=false, DataType="string")]
        public TrimStringProperty DocExtension
        {
            get
            {
                _docExtension = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_docExtension, PropertyIds.MinuteItemTypeDocExtension);
                return _docExtension;
            }
            set
            {
                _docExtension = value;
            }           
        }

        TrimProperty<System.Int64> _docSize;
        ///<summary>
        /// .Doc Size  '_TI_HlbSz_3801023'
        ///</summary>
        [DataMember(Name="MinuteItemTypeDocSize")]
        [ApiMember(Verb="GET", Name="MinuteItemTypeDocSize", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int64> DocSize
        {
            get
            {
                // Int64 size documented as integer, read like the other document properties.
                _docSize = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int64>>(_docSize, PropertyIds.MinuteItemTypeDocSize);
                return _docSize;
            }
            set
            {
                _docSize = value;
            }           
        }

        ElectronicStoreRef _docStore;
        ///<summary>
        /// .Doc Store  '_TI_HlbStr_3801023'
        ///</summary>
        [DataMember(Name="MinuteItemTypeDocStore")]
        [ApiMember(Verb="GET", Name="MinuteItemTypeDocStore", IsRequired=false, DataType="object")]
        public ElectronicStoreRef DocStore
        {
            get
            {
                // Store reference returned as an ElectronicStoreRef object.
                _docStore = this.setPropertyValue<GARROLOR.ServiceModel.ElectronicStoreRef>(_docStore, PropertyIds.MinuteItemTypeDocStore);
                return _docStore;
            }
            set
            {
                _docStore = value;
            }           
        }

        TrimStringProperty _docStoreId;
        ///<summary>
        /// .Doc Store Id  '_TI_HlbStt_3801023'
        ///</summary>
        [DataMember(Name="MinuteItemTypeDocStoreId")]
        [ApiMember(Verb="GET", Name="MinuteItemTypeDocStoreId", IsRequired=false, DataType="string")]
        public TrimStringProperty DocStoreId
        {
            get
            {
                // Store id kept as a string, alongside the DocStore object reference.
                _docStoreId = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_docStoreId, PropertyIds.MinuteItemTypeDocStoreId);
                return _docStoreId;
            }
            set
            {
                _docStoreId = value;
            }           
        }

        TrimStringProperty _name;
        ///<summary>
        /// .Name
        ///</summary>
        [DataMember(Name="MinuteItemTypeName")]
        [ApiMember(Name="MinuteItemTypeName", IsRequired=true, DataType="string")]
        public TrimStringProperty Name
        {
            get
            {
                // Name is the only member of MinuteItemType marked IsRequired=true.
                _name = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_name, PropertyIds.MinuteItemTypeName);
                return _name;
            }
            set
            {
                _name = value;
            }           
        }
    }
}
