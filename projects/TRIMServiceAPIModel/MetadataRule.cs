using System;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a MetadataRule object in TRIM.
    /// </summary>
    [DataContract]
    [Route("/MetadataRule", "POST")]
    [Api(Description = "Update a MetadataRule object.", BodyParameter=0)]
    public class MetadataRule : TrimMainObject, IReturn<MetadataRulesResponse>
    {

        /// <summary>
        /// All six backing fields are wrapped Trim property types, so each value travels with its
        /// wrapper. As in MeetingType, a getter stores whatever setPropertyValue returns back into
        /// its field.
        /// </summary>
        private TrimStringProperty _conditionExpression;
        /// <summary>
        /// IsWarning is a bool wrapper. Its getter goes through setPropertyValue like every other
        /// property, so an unset value is taken from the server rather than defaulting to false.
        /// </summary>
        private TrimProperty<bool> _isWarning;
        private TrimStringProperty _message;
        /// <summary>
        /// ObjectType lists the BaseObjectTypes values as the allowed values in the API metadata.
        /// It names the kind of object the rule applies to, which is separate from this rule's own
        /// type returned by getTrimType.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _objectType;
        private TrimProperty<bool> _onlyForNew;
        /// <summary>
        /// ConditionExpression, Message and ValidationExpression are the three members the API
        /// metadata marks as required.
        /// </summary>
        private TrimStringProperty _validationExpression;

        /// <summary>
        /// Ties this contract to the MetadataRule server type. It must agree with the Route and the
        /// MetadataRulesResponse return type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.MetadataRule;
        }
        /// <summary>
        /// Gets or sets the TrimStringProperty of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.ConditionExpression' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleConditionExpression)]
        [ApiMember(Name=DataPropertyIds.MetadataRuleConditionExpression, DataType="string", IsRequired=true)]
        public TrimStringProperty ConditionExpression { get { _conditionExpression = this.setPropertyValue<TrimStringProperty>(_conditionExpression, PropertyIds.MetadataRuleConditionExpression); return _conditionExpression; } set { _conditionExpression = value; } }

        /// <summary>
        /// Gets or sets the Boolean of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.IsWarning' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleIsWarning)]
        [ApiMember(Name=DataPropertyIds.MetadataRuleIsWarning, DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> IsWarning { get { _isWarning = this.setPropertyValue<TrimProperty<bool>>(_isWarning, PropertyIds.MetadataRuleIsWarning); return _isWarning; } set { _isWarning = value; } }

        /// <summary>
        /// Gets or sets the TrimStringProperty of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.Message' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleMessage)]
        [ApiMember(Name=DataPropertyIds.MetadataRuleMessage, DataType="string", IsRequired=true)]
        public TrimStringProperty Message { get { _message = this.setPropertyValue<TrimStringProperty>(_message, PropertyIds.MetadataRuleMessage); return _message; } set { _message = value; } }

        /// <summary>
        /// Gets or sets the BaseObjectTypes of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.ObjectType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleObjectType)]
        [ApiAllowableValues(DataPropertyIds.MetadataRuleObjectType, typeof(BaseObjectTypes))]
        [ApiMember(Name = DataPropertyIds.MetadataRuleObjectType, DataType = "string", IsRequired = false)]
        public TrimProperty<BaseObjectTypes> ObjectType { get { _objectType = this.setPropertyValue<TrimProperty<BaseObjectTypes>>(_objectType, PropertyIds.MetadataRuleObjectType); return _objectType; } set { _objectType = value; } }

        /// <summary>
        /// Gets or sets the Boolean of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.OnlyForNew' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleOnlyForNew)]
        [ApiMember(Name=DataPropertyIds.MetadataRuleOnlyForNew, DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> OnlyForNew { get { _onlyForNew = this.setPropertyValue<TrimProperty<bool>>(_onlyForNew, PropertyIds.MetadataRuleOnlyForNew); return _onlyForNew; } set { _onlyForNew = value; } }

        /// <summary>
        /// Gets or sets the TrimStringProperty of the MetadataRule instance.
        /// Wrapper around the TRIM object's 'MetadataRule.ValidationExpression' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MetadataRuleValidationExpression)]
        [ApiMember(Name=DataPropertyIds.MetadataRuleValidationExpression, DataType="string", IsRequired=true)]
        public TrimStringProperty ValidationExpression { get { _validationExpression = this.setPropertyValue<TrimStringProperty>(_validationExpression, PropertyIds.MetadataRuleValidationExpression); return _validationExpression; } set { _validationExpression = value; } }
    }
}
