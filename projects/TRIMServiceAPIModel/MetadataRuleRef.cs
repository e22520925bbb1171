using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
	/// Defines the MetadataRule for TRIM via ServiceBase Maintainables.
	/// </summary> 
    [DataContract]
    public class MetadataRuleRef : TrimMainObjectRef
    {
        //Returns the TRIM base object type for this class.  
        //Used by the ServiceStack service to construct a new TRIM object to serialise typically, so must handle null TRIM object refs (i.e. be able to construct a generic instance).
        protected override BaseObjectTypes getTrimType()
        {
            // This rule object is itself a maintainable item, so it returns its own type and not
            // the type of the objects it validates.
            return BaseObjectTypes.MetadataRule;
        }

        /// <summary>Gets or sets the condition determining whether to apply the validation.</summary>
        [DataMember(Name = "MetadataRuleConditionExpression")]
        [ApiMember(IsRequired = true, DataType = "string", Name = "MetadataRuleConditionExpression")]
        public TrimStringProperty ConditionExpression
        {
            get
            {
                // Required: this expression decides whether ValidationExpression is evaluated at
                // all.
                _conditionExpression = setPropertyValue(_conditionExpression, PropertyIds.MetadataRuleConditionExpression);
                return _conditionExpression;
            }
            set { _conditionExpression = value; }
        }
        private TrimStringProperty _conditionExpression = null;

        /// <summary>Gets or sets whether this is an information message.</summary>
        [DataMember(Name = "MetadataRuleIsWarning")]
        [ApiMember(IsRequired = false, DataType = "boolean", Name = "MetadataRuleIsWarning")]
        public TrimProperty<bool> IsWarning
        {
            get
            {
                // True marks the message as informational rather than a blocking failure, despite
                // the property's name.
                _isWarning = setPropertyValue(_isWarning, PropertyIds.MetadataRuleIsWarning);
                return _isWarning;
            }
            set { _isWarning = value; }
        }
        private TrimProperty<bool> _isWarning = null;

        /// <summary>Gets or sets the message to display when this rule applies.</summary>
        [DataMember(Name = "MetadataRuleMessage")]
        [ApiMember(IsRequired = true, DataType = "string", Name = "MetadataRuleMessage")]
        public TrimStringProperty Message
        {
            get
            {
                // Required: this text is shown whenever the rule applies, so it must not be left
                // empty.
                _message = setPropertyValue(_message, PropertyIds.MetadataRuleMessage);
                return _message;
            }
            set { _message = value; }
        }
        private TrimStringProperty _message = null;

        /// <summary>Gets or sets which object types this rule is to apply to.
        /// Note: maintainable object types can not be uses in a mixture.</summary>
        [DataMember(Name = "MetadataRuleObjectType")]
        [ApiAllowableValues("MetadataRuleObjectType", typeof(BaseObjectTypes))]
        [ApiMember(IsRequired = false, DataType = "string", Name = "MetadataRuleObjectType")]
        public TrimProperty<BaseObjectTypes> ObjectType
        {
            get
            {
                // Maintainable object types cannot be combined with other types in one rule; this
                // class does not enforce that.
                _objectType = setPropertyValue(_objectType, PropertyIds.MetadataRuleObjectType);
                return _objectType;
            }
            set { _objectType = value; }
        }
        private TrimProperty<BaseObjectTypes> _objectType = null;

        /// <summary>Gets or sets whether to only apply to newly created objects.</summary>
        [DataMember(Name = "MetadataRuleOnlyForNew")]
        [ApiMember(IsRequired = false, DataType = "boolean", Name = "MetadataRuleOnlyForNew")]
        public TrimProperty<bool> OnlyForNew
        {
            get
            {
                // When true, the rule is skipped for existing objects that are being edited.
                _onlyForNew = setPropertyValue(_onlyForNew, PropertyIds.MetadataRuleOnlyForNew);
                return _onlyForNew;
            }
            set { _onlyForNew = value; }
        }
        private TrimProperty<bool> _onlyForNew = null;

        /// <summary>Gets or sets the test that is required to pass for objects in the specified states/user groups/link states to be valid.</summary>
        [DataMember(Name = "MetadataRuleValidationExpression")]
        [ApiMember(IsRequired = true, DataType = "string", Name = "MetadataRuleValidationExpression")]
        public TrimStringProperty ValidationExpression
        {
            get
            {
                // Required: objects that meet the condition are valid only if this test passes.
                _validationExpression = setPropertyValue(_validationExpression, PropertyIds.MetadataRuleValidationExpression);
                return _validationExpression;
            }
            set { _validationExpression = value; }
        }
        private TrimStringProperty _validationExpression = null;

        /// <summary>
        /// Creates a new MetadataRuleRef object.
        /// </summary>
        public MetadataRuleRef() : base() {}
    }
}
