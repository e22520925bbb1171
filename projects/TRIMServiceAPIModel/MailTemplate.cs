namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;
    using ServiceStack.DataAnnotations;

    /// <summary>
    /// Allows you to view, create, update or delete a MailTemplate object.
    /// </summary>
    [Route("/MailTemplate", Verbs = "POST")]
    [Api("Update a MailTemplate object.", BodyParameter = 0)]
    [DataContract]
    public class MailTemplate : TrimMainObject, IReturn<MailTemplatesResponse>
    {
        /// <summary>
        /// The object type / class
        /// </summary>
        /// <returns>BaseObjectTypes.MailTemplate</returns>
        protected override BaseObjectTypes getTrimType()
        {
            // This override ties the model to the MailTemplate object type. The base class reads
            // it through getTrimType, so it must match this request type.
            return BaseObjectTypes.MailTemplate;
        }

        /// <summary>
        /// AlertObjectType and RelatingToObjectType both hold BaseObjectTypes, the same enum that
        /// getTrimType returns. Their ApiMembers mark them as GET only.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _alertObjectType;
        private TrimProperty<bool> _attachReference;
        private TrimStringProperty _contentTemplate;
        /// <summary>
        /// The value is typed by MailEventType. ApiAllowableValues publishes that enum's members as
        /// the allowed values for MailTemplateForEventType.
        /// </summary>
        private TrimProperty<MailEventType> _forEventType;
        /// <summary>
        /// The value of this field is itself a PropertyIds member, and the same enum also supplies
        /// the key passed to setPropertyValue. This is why its ApiAllowableValues lists the whole
        /// PropertyIds enum.
        /// </summary>
        private TrimProperty<PropertyIds> _forPropertyId;
        /// <summary>
        /// This field also holds a PropertyIds value, and it lists the whole enum in the API
        /// description. Keep it distinct from the key
        /// PropertyIds.MailTemplateForRecipientPropertyId used to fetch it.
        /// </summary>
        private TrimProperty<PropertyIds> _forRecipientPropertyId;
        /// <summary>
        /// ForRecipientUserDefinedField and ForUserDefinedField are FieldDefinitionRef references,
        /// documented with DataType "object". Both are settable; they are not marked GET only.
        /// </summary>
        private FieldDefinitionRef _forRecipientUserDefinedField;
        private TrimStringProperty _forRecipientWithValue;
        private FieldDefinitionRef _forUserDefinedField;
        /// <summary>
        /// Name is the only member here whose ApiMember sets IsRequired = true, and its remarks
        /// limit that requirement to inserting a record.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// ObjectsSelected and RecipientsSelected are strings, not enums. Their remarks describe
        /// them as option names joined with a "|" style operator. Their ApiMembers mark them as GET
        /// only, so the API description lists them only for reads.
        /// </summary>
        private TrimStringProperty _objectsSelected;
        private TrimStringProperty _recipientsSelected;
        private TrimProperty<BaseObjectTypes> _relatingToObjectType;
        private TrimStringProperty _replyTo;
        private TrimStringProperty _subjectTemplate;
        /// <summary>
        /// The field name keeps the lower-case "format", and that spelling appears in the wire name
        /// "MailTemplateUseHTMLformat" and the PropertyIds key. Changing the case changes the JSON
        /// field clients send.
        /// </summary>
        private TrimProperty<bool> _useHTMLformat;
        private TrimStringProperty _withValue;

        /// <summary>
        /// AlertObjectType has no XML doc comment, but it carries an ApiMember marked GET only and
        /// an ApiAllowableValues attribute listing the BaseObjectTypes enum.
        /// </summary>
        [ApiMember(Name = "MailTemplateAlertObjectType", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("MailTemplateAlertObjectType", typeof(BaseObjectTypes))]
        [DataMember(Name = "MailTemplateAlertObjectType")]
        public TrimProperty<BaseObjectTypes> AlertObjectType { get { _alertObjectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_alertObjectType, PropertyIds.MailTemplateAlertObjectType); return _alertObjectType; } set { _alertObjectType = value; } }

        /// <summary>
        /// Get/Set the AttachReference property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_ATTACHREFERENCE
        /// Attach reference record to notification mail
        /// </remarks>
        [ApiMember(Name = "MailTemplateAttachReference", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "MailTemplateAttachReference")]
        public TrimProperty<bool> AttachReference { get { _attachReference = setPropertyValue<TrimProperty<bool>>(_attachReference, PropertyIds.MailTemplateAttachReference); return _attachReference; } set { _attachReference = value; } }

        /// <summary>
        /// Get/Set the ContentTemplate property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_CONTENTTEMPLATE
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateContentTemplate", DataType = "string", IsRequired = false)]
        [DataMember(Name = "MailTemplateContentTemplate")]
        public TrimStringProperty ContentTemplate { get { _contentTemplate = setPropertyValue<TrimStringProperty>(_contentTemplate, PropertyIds.MailTemplateContentTemplate); return _contentTemplate; } set { _contentTemplate = value; } }

        /// <summary>
        /// Get/Set the ForEventType property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOREVENTTYPE
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateForEventType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("MailTemplateForEventType", typeof(MailEventType))]
        [DataMember(Name = "MailTemplateForEventType")]
        public TrimProperty<MailEventType> ForEventType { get { _forEventType = setPropertyValue<TrimProperty<MailEventType>>(_forEventType, PropertyIds.MailTemplateForEventType); return _forEventType; } set { _forEventType = value; } }

        /// <summary>
        /// Get/Set the ForPropertyId property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOR_PROPERTY_ID
        /// Property ID of defined field that triggers the notification mail
        /// </remarks>
        [ApiMember(Name = "MailTemplateForPropertyId", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("MailTemplateForPropertyId", typeof(PropertyIds))]
        [DataMember(Name = "MailTemplateForPropertyId")]
        public TrimProperty<PropertyIds> ForPropertyId { get { _forPropertyId = setPropertyValue<TrimProperty<PropertyIds>>(_forPropertyId, PropertyIds.MailTemplateForPropertyId); return _forPropertyId; } set { _forPropertyId = value; } }

        /// <summary>
        /// Get/Set the ForRecipientPropertyId property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOR_RECIPIENT_PROPERTY_ID
        /// Property ID of defined field that frecipient of the notification mail
        /// </remarks>
        [ApiMember(Name = "MailTemplateForRecipientPropertyId", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("MailTemplateForRecipientPropertyId", typeof(PropertyIds))]
        [DataMember(Name = "MailTemplateForRecipientPropertyId")]
        public TrimProperty<PropertyIds> ForRecipientPropertyId { get { _forRecipientPropertyId = setPropertyValue<TrimProperty<PropertyIds>>(_forRecipientPropertyId, PropertyIds.MailTemplateForRecipientPropertyId); return _forRecipientPropertyId; } set { _forRecipientPropertyId = value; } }

        /// <summary>
        /// Get/Set the ForRecipientUserDefinedField property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOR_RECIPIENT_USERFIELD
        /// Recipient user defined field
        /// </remarks>
        [ApiMember(Name = "MailTemplateForRecipientUserDefinedField", DataType = "object", IsRequired = false)]
        [DataMember(Name = "MailTemplateForRecipientUserDefinedField")]
        public FieldDefinitionRef ForRecipientUserDefinedField { get { _forRecipientUserDefinedField = setPropertyValue<FieldDefinitionRef>(_forRecipientUserDefinedField, PropertyIds.MailTemplateForRecipientUserDefinedField); return _forRecipientUserDefinedField; } set { _forRecipientUserDefinedField = value; } }

        /// <summary>
        /// Get/Set the ForRecipientWithValue property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOR_RECIPIENT_PROPERTY_VALUE
        /// Recipient property value
        /// </remarks>
        [ApiMember(Name = "MailTemplateForRecipientWithValue", DataType = "string", IsRequired = false)]
        [DataMember(Name = "MailTemplateForRecipientWithValue")]
        public TrimStringProperty ForRecipientWithValue { get { _forRecipientWithValue = setPropertyValue<TrimStringProperty>(_forRecipientWithValue, PropertyIds.MailTemplateForRecipientWithValue); return _forRecipientWithValue; } set { _forRecipientWithValue = value; } }

        /// <summary>
        /// Get/Set the ForUserDefinedField property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_FOR_USERFIELD
        /// User defined field
        /// </remarks>
        [ApiMember(Name = "MailTemplateForUserDefinedField", DataType = "object", IsRequired = false)]
        [DataMember(Name = "MailTemplateForUserDefinedField")]
        public FieldDefinitionRef ForUserDefinedField { get { _forUserDefinedField = setPropertyValue<FieldDefinitionRef>(_forUserDefinedField, PropertyIds.MailTemplateForUserDefinedField); return _forUserDefinedField; } set { _forUserDefinedField = value; } }

        /// <summary>
        /// Get/Set the Name property
        /// </summary>
        /// <remarks>Required when inserting a record
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateName", DataType = "string", IsRequired = true)]
        [DataMember(Name = "MailTemplateName")]
        public TrimStringProperty Name { get { _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.MailTemplateName); return _name; } set { _name = value; } }

        /// <summary>
        /// Get the ObjectsSelected property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_OBJECTSSELECTED
        /// Enumeration of selected options using Trim OR operator ||
        /// CRef_Template | Alert_Notification | Alert_Broadcast | CRef_Details | CRef_StorageLocation
        /// </remarks>
        [ApiMember(Name = "MailTemplateObjectsSelected", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "MailTemplateObjectsSelected")]
        public TrimStringProperty ObjectsSelected { get { _objectsSelected = setPropertyValue<TrimStringProperty>(_objectsSelected, PropertyIds.MailTemplateObjectsSelected); return _objectsSelected; } set { _objectsSelected = value; } }

        /// <summary>
        /// Get the RecipientsSelected property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_RECIPIENTSSELECTED
        /// Enumeration of selected options using Trim OR operator ||
        /// For_AssignedFromTrimUser | For_PropertyDefinition | For_RecordIsAtAllocatedTo | For_RecordIsAtHomeLocationOwner | For_UserIDDefinitionAddress | For_RecordIsAtHomeLocationLocationSet | For_RecordIsAtHomeLocationLocationSetThisLevelOrLesser |For_RecordIsAtHomeLocationLocationSetAllLevels | For_UserDefinedField | For_RecordIsAtHomeLocationOwnerGroup | For_SignInAccountsDefinitionAddressFromUserDefinedField | For_SignInAccountsDefinitionAddressFromUserID | For_LocationRoleIDSignOnAddress | For_RecordIsAtHomeLocationLocSetWOwnerGroup17800
        /// </remarks>
        [ApiMember(Name = "MailTemplateRecipientsSelected", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "MailTemplateRecipientsSelected")]
        public TrimStringProperty RecipientsSelected { get { _recipientsSelected = setPropertyValue<TrimStringProperty>(_recipientsSelected, PropertyIds.MailTemplateRecipientsSelected); return _recipientsSelected; } set { _recipientsSelected = value; } }

        /// <summary>
        /// Get the RelatingToObjectType property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_RELATINGTO_OBJECTTYPE
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateRelatingToObjectType", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("MailTemplateRelatingToObjectType", typeof(BaseObjectTypes))]
        [DataMember(Name = "MailTemplateRelatingToObjectType")]
        public TrimProperty<BaseObjectTypes> RelatingToObjectType { get { _relatingToObjectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_relatingToObjectType, PropertyIds.MailTemplateRelatingToObjectType); return _relatingToObjectType; } set { _relatingToObjectType = value; } }

        /// <summary>
        /// Get/Set the ReplyTo property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_REPLYTO
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateReplyTo", DataType = "string", IsRequired = false)]
        [DataMember(Name = "MailTemplateReplyTo")]
        public TrimStringProperty ReplyTo { get { _replyTo = setPropertyValue<TrimStringProperty>(_replyTo, PropertyIds.MailTemplateReplyTo); return _replyTo; } set { _replyTo = value; } }

        /// <summary>
        /// Get/Set the SubjectTemplate property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_SUBJECTTEMPLATE
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateSubjectTemplate", DataType = "string", IsRequired = false)]
        [DataMember(Name = "MailTemplateSubjectTemplate")]
        public TrimStringProperty SubjectTemplate { get { _subjectTemplate = setPropertyValue<TrimStringProperty>(_subjectTemplate, PropertyIds.MailTemplateSubjectTemplate); return _subjectTemplate; } set { _subjectTemplate = value; } }

        /// <summary>
        /// Get/Set the UseHTMLformat property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_USEHTMLFORMAT
        /// Use HTML for notification mail
        /// </remarks>
        [ApiMember(Name = "MailTemplateUseHTMLformat", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "MailTemplateUseHTMLformat")]
        public TrimProperty<bool> UseHTMLformat { get { _useHTMLformat = setPropertyValue<TrimProperty<bool>>(_useHTMLformat, PropertyIds.MailTemplateUseHTMLformat); return _useHTMLformat; } set { _useHTMLformat = value; } }

        /// <summary>
        /// Get/Set the WithValue property
        /// </summary>
        /// <remarks>
        /// Optional, defaults to REC_MAILTEMPLATE_WITHVALUE
        /// 
        /// </remarks>
        [ApiMember(Name = "MailTemplateWithValue", DataType = "string", IsRequired = false)]
        [DataMember(Name = "MailTemplateWithValue")]
        public TrimStringProperty WithValue { get { _withValue = setPropertyValue<TrimStringProperty>(_withValue, PropertyIds.MailTemplateWithValue); return _withValue; } set { _withValue = value; } }

    }
}
