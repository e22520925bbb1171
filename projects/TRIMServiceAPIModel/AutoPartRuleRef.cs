/*
 * Describes an automatic part rule as a serializable main object built on TrimMainObjectRef. Most
 * properties follow the shared pattern: the getter passes its backing field and a PropertyIds key
 * to the inherited setPropertyValue, keeps the result and returns it, and the setter writes the
 * field directly. The three access-control members instead pass plain string names and carry no
 * ApiMember attribute, so they are serialized but not described in the API metadata. DataMember
 * names mostly carry an AutoPartRule prefix, which sets the serialized field names.
 */
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class AutoPartRuleRef : TrimMainObjectRef
    {

        /// <summary>
        /// Tells the base class this reference is of type BaseObjectTypes.AutoPartRule.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AutoPartRule;
        }

        /// <summary>
        /// Serialized as "AccessControlList" with no type prefix, and looked up by the string key
        /// "AccessControlList" rather than a PropertyIds value.
        /// </summary>
        TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = base.setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set { _accessControlList = value; }
        }
        /// <summary>
        /// A raw string array, not a Trim wrapper, is passed to setPropertyValue under the string
        /// key "AllowedAccessControls"; the base's result replaces the array reference on each
        /// read.
        /// </summary>
        string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = base.setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
        }
        TrimStringProperty _accessControl;
        /// <summary>
        /// The serialized name is "AutoPartRuleAccessControl", but the key passed to the base is
        /// "AccessControl", so renaming either one does not rename the other.
        /// </summary>
        [DataMember(Name = "AutoPartRuleAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = base.setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value; }
        }
        TrimProperty<int> _contentLimit;
        /// <summary>
        /// From here on each member uses a PropertyIds key and an ApiMember entry, so the members
        /// appear in the API metadata.
        /// </summary>
        [DataMember(Name = "AutoPartRuleContentLimit")]
        [ApiMember(Name = "AutoPartRuleContentLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ContentLimit
        {
            get
            {
                _contentLimit = base.setPropertyValue(_contentLimit, PropertyIds.AutoPartRuleContentLimit);
                return _contentLimit;
            }
            set { _contentLimit = value; }
        }
        TrimProperty<AprDateTypes> _dateType;
        [DataMember(Name = "AutoPartRuleDateType")]
        [ApiAllowableValues("AutoPartRuleDateType", typeof(AprDateTypes))]
        [ApiMember(Name = "AutoPartRuleDateType", DataType = "string", IsRequired = false)]
        public TrimProperty<AprDateTypes> DateType
        {
            get
            {
                _dateType = base.setPropertyValue(_dateType, PropertyIds.AutoPartRuleDateType);
                return _dateType;
            }
            set { _dateType = value; }
        }
        TrimProperty<int> _delayInterval;
        /// <summary>
        /// DelayInterval holds an integer, while DelayType below holds a DateInterval enum value;
        /// they are separate properties with separate keys, and nothing in this class ties one to
        /// the other.
        /// </summary>
        [DataMember(Name = "AutoPartRuleDelayInterval")]
        [ApiMember(Name = "AutoPartRuleDelayInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> DelayInterval
        {
            get
            {
                _delayInterval = base.setPropertyValue(_delayInterval, PropertyIds.AutoPartRuleDelayInterval);
                return _delayInterval;
            }
            set { _delayInterval = value; }
        }
        TrimProperty<DateInterval> _delayType;
        [DataMember(Name = "AutoPartRuleDelayType")]
        [ApiAllowableValues("AutoPartRuleDelayType", typeof(DateInterval))]
        [ApiMember(Name = "AutoPartRuleDelayType", DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> DelayType
        {
            get
            {
                _delayType = base.setPropertyValue(_delayType, PropertyIds.AutoPartRuleDelayType);
                return _delayType;
            }
            set { _delayType = value; }
        }
        TrimStringProperty _description;
        [DataMember(Name = "AutoPartRuleDescription")]
        [ApiMember(Name = "AutoPartRuleDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = base.setPropertyValue(_description, PropertyIds.AutoPartRuleDescription);
                return _description;
            }
            set { _description = value; }
        }
        TrimDateTime _fixedDate;
        /// <summary>
        /// DataType "object" reflects the TrimDateTime wrapper rather than a primitive date.
        /// </summary>
        [DataMember(Name = "AutoPartRuleFixedDate")]
        [ApiMember(Name = "AutoPartRuleFixedDate", DataType = "object", IsRequired = false)]
        public TrimDateTime FixedDate
        {
            get
            {
                _fixedDate = base.setPropertyValue(_fixedDate, PropertyIds.AutoPartRuleFixedDate);
                return _fixedDate;
            }
            set { _fixedDate = value; }
        }
        TrimStringProperty _name;
        [DataMember(Name = "AutoPartRuleName")]
        [ApiMember(Name = "AutoPartRuleName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = base.setPropertyValue(_name, PropertyIds.AutoPartRuleName);
                return _name;
            }
            set { _name = value; }
        }
        TrimStringProperty _notes;
        [DataMember(Name = "AutoPartRuleNotes")]
        [ApiMember(Name = "AutoPartRuleNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = base.setPropertyValue(_notes, PropertyIds.AutoPartRuleNotes);
                return _notes;
            }
            set { _notes = value; }
        }
        TrimProperty<AprType> _partRuleType;
        [DataMember(Name = "AutoPartRulePartRuleType")]
        [ApiAllowableValues("AutoPartRulePartRuleType", typeof(AprType))]
        [ApiMember(Name = "AutoPartRulePartRuleType", DataType = "string", IsRequired = false)]
        public TrimProperty<AprType> PartRuleType
        {
            get
            {
                _partRuleType = base.setPropertyValue(_partRuleType, PropertyIds.AutoPartRulePartRuleType);
                return _partRuleType;
            }
            set { _partRuleType = value; }
        }

    }


}
