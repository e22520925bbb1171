/*
 * Describes a mail template as a serializable main-object reference of type MailTemplate. It holds
 * subject and content templates, a reply-to value, the event and property it applies to, and
 * recipient selection values. Each getter sends its backing field and a PropertyIds key to the
 * inherited setPropertyValue, stores the result in the field and returns it, while each setter
 * just assigns. Unlike the other reference classes here, every member is keyed by PropertyIds and
 * has an ApiMember entry. Several members, such as ForPropertyId, themselves hold enum values that
 * describe other objects or properties.
 */
using IXVEVO.GARROLOR.Service;
using System.Runtime.Serialization;
using ServiceStack;
using System.Xml.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[DataContract]
	public class MailTemplateRef : TrimMainObjectRef	
	{
		/// <summary>
		/// Returns BaseObjectTypes.MailTemplate for the base class's abstract hook. The same enum
		/// also types two of the properties below, so it appears here both as this object's type
		/// and as data.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.MailTemplate; }

		/// <summary>
		/// AlertObjectType
		/// </summary>
		[DataMember(Name="MailTemplateAlertObjectType")]
    	[ApiMember(Name="MailTemplateAlertObjectType", DataType="string", IsRequired=false,Verb="GET")]
    	[ApiAllowableValues("MailTemplateAlertObjectType", typeof(BaseObjectTypes))]
		public TrimProperty<BaseObjectTypes> AlertObjectType
		{
			// The value is a BaseObjectTypes member, validated in the metadata against that enum's
			// names. The member is documented for GET only.
			get 
			{
				_alertObjectType = setPropertyValue(_alertObjectType, PropertyIds.MailTemplateAlertObjectType);
				return _alertObjectType;
			}
			set
			{
				_alertObjectType = value;
			}
		}

		/// <summary>
		/// AttachReference
		/// </summary>
		[DataMember(Name="MailTemplateAttachReference")]
    	[ApiMember(Name="MailTemplateAttachReference", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> AttachReference
		{
			// A boolean wrapper with no verb restriction, so clients see it as both readable and
			// writable in the metadata.
			get 
			{
				_attachReference = setPropertyValue(_attachReference, PropertyIds.MailTemplateAttachReference);
				return _attachReference;
			}
			set
			{
				_attachReference = value;
			}
		}

		/// <summary>
		/// ContentTemplate
		/// </summary>
		[DataMember(Name="MailTemplateContentTemplate")]
    	[ApiMember(Name="MailTemplateContentTemplate", DataType="string", IsRequired=false)]
		public TrimStringProperty ContentTemplate
		{
			// ContentTemplate and SubjectTemplate are plain string wrappers. No template syntax is
			// parsed or checked in this class.
			get 
			{
				_contentTemplate = setPropertyValue(_contentTemplate, PropertyIds.MailTemplateContentTemplate);
				return _contentTemplate;
			}
			set
			{
				_contentTemplate = value;
			}
		}

		/// <summary>
		/// ForEventType
		/// </summary>
		[DataMember(Name="MailTemplateForEventType")]
    	[ApiMember(Name="MailTemplateForEventType", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("MailTemplateForEventType", typeof(MailEventType))]
		public TrimProperty<MailEventType> ForEventType
		{
			// Typed as MailEventType. ApiAllowableValues lists that enum's names while ApiMember
			// says "string".
			get 
			{
				_forEventType = setPropertyValue(_forEventType, PropertyIds.MailTemplateForEventType);
				return _forEventType;
			}
			set
			{
				_forEventType = value;
			}
		}

		/// <summary>
		/// ForPropertyId
		/// </summary>
		[DataMember(Name="MailTemplateForPropertyId")]
    	[ApiMember(Name="MailTemplateForPropertyId", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("MailTemplateForPropertyId", typeof(PropertyIds))]
		public TrimProperty<PropertyIds> ForPropertyId
		{
			// PropertyIds has two roles in this member. PropertyIds.MailTemplateForPropertyId is
			// the key passed to setPropertyValue, while the stored value is whichever PropertyIds
			// member the caller sets.
			get 
			{
				_forPropertyId = setPropertyValue(_forPropertyId, PropertyIds.MailTemplateForPropertyId);
				return _forPropertyId;
			}
			set
			{
				_forPropertyId = value;
			}
		}

		/// <summary>
		/// ForRecipientPropertyId
		/// </summary>
		[DataMember(Name="MailTemplateForRecipientPropertyId")]
    	[ApiMember(Name="MailTemplateForRecipientPropertyId", DataType="string", IsRequired=false)]
    	[ApiAllowableValues("MailTemplateForRecipientPropertyId", typeof(PropertyIds))]
		public TrimProperty<PropertyIds> ForRecipientPropertyId
		{
			// Same dual use of PropertyIds as ForPropertyId, under its own key. The two values are
			// stored separately and can differ.
			get 
			{
				_forRecipientPropertyId = setPropertyValue(_forRecipientPropertyId, PropertyIds.MailTemplateForRecipientPropertyId);
				return _forRecipientPropertyId;
			}
			set
			{
				_forRecipientPropertyId = value;
			}
		}

		/// <summary>
		/// ForRecipientWithValue
		/// </summary>
		[DataMember(Name="MailTemplateForRecipientWithValue")]
    	[ApiMember(Name="MailTemplateForRecipientWithValue", DataType="string", IsRequired=false)]
		public TrimStringProperty ForRecipientWithValue
		{
			// A free string with no link in this class to ForRecipientPropertyId; each is set and
			// serialized on its own.
			get 
			{
				_forRecipientWithValue = setPropertyValue(_forRecipientWithValue, PropertyIds.MailTemplateForRecipientWithValue);
				return _forRecipientWithValue;
			}
			set
			{
				_forRecipientWithValue = value;
			}
		}

		/// <summary>
		/// Name
		/// </summary>
		[DataMember(Name="MailTemplateName")]
    	[ApiMember(Name="MailTemplateName", DataType="string", IsRequired=true)]
		public TrimStringProperty Name
		{
			// Like LookupSetRef.Name, this is the only member marked IsRequired=true. The flag
			// shapes the metadata only, and the setter accepts null.
			get 
			{
				_name = setPropertyValue(_name, PropertyIds.MailTemplateName);
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// ObjectsSelected
		/// </summary>
		[DataMember(Name="MailTemplateObjectsSelected")]
    	[ApiMember(Name="MailTemplateObjectsSelected", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty ObjectsSelected
		{
			// ObjectsSelected and RecipientsSelected are GET-only string wrappers in the metadata,
			// though their setters still assign whatever is passed.
			get 
			{
				_objectsSelected = setPropertyValue(_objectsSelected, PropertyIds.MailTemplateObjectsSelected);
				return _objectsSelected;
			}
			set
			{
				_objectsSelected = value;
			}
		}

		/// <summary>
		/// RecipientsSelected
		/// </summary>
		[DataMember(Name="MailTemplateRecipientsSelected")]
    	[ApiMember(Name="MailTemplateRecipientsSelected", DataType="string", IsRequired=false,Verb="GET")]
		public TrimStringProperty RecipientsSelected
		{
			get 
			{
				_recipientsSelected = setPropertyValue(_recipientsSelected, PropertyIds.MailTemplateRecipientsSelected);
				return _recipientsSelected;
			}
			set
			{
				_recipientsSelected = value;
			}
		}

		/// <summary>
		/// RelatingToObjectType
		/// </summary>
		[DataMember(Name="MailTemplateRelatingToObjectType")]
    	[ApiMember(Name="MailTemplateRelatingToObjectType", DataType="string", IsRequired=false,Verb="GET")]
    	[ApiAllowableValues("MailTemplateRelatingToObjectType", typeof(BaseObjectTypes))]
		public TrimProperty<BaseObjectTypes> RelatingToObjectType
		{
			// A second BaseObjectTypes-valued member, separate from AlertObjectType and documented
			// for GET only.
			get 
			{
				_relatingToObjectType = setPropertyValue(_relatingToObjectType, PropertyIds.MailTemplateRelatingToObjectType);
				return _relatingToObjectType;
			}
			set
			{
				_relatingToObjectType = value;
			}
		}

		/// <summary>
		/// ReplyTo
		/// </summary>
		[DataMember(Name="MailTemplateReplyTo")]
    	[ApiMember(Name="MailTemplateReplyTo", DataType="string", IsRequired=false)]
		public TrimStringProperty ReplyTo
		{
			// Stored as a plain string wrapper. No address format is checked in this class.
			get 
			{
				_replyTo = setPropertyValue(_replyTo, PropertyIds.MailTemplateReplyTo);
				return _replyTo;
			}
			set
			{
				_replyTo = value;
			}
		}

		/// <summary>
		/// SubjectTemplate
		/// </summary>
		[DataMember(Name="MailTemplateSubjectTemplate")]
    	[ApiMember(Name="MailTemplateSubjectTemplate", DataType="string", IsRequired=false)]
		public TrimStringProperty SubjectTemplate
		{
			get 
			{
				_subjectTemplate = setPropertyValue(_subjectTemplate, PropertyIds.MailTemplateSubjectTemplate);
				return _subjectTemplate;
			}
			set
			{
				_subjectTemplate = value;
			}
		}

		/// <summary>
		/// UseHTMLformat
		/// </summary>
		[DataMember(Name="MailTemplateUseHTMLformat")]
    	[ApiMember(Name="MailTemplateUseHTMLformat", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> UseHTMLformat
		{
			// The wire name and key keep the lower-case "format" exactly, so a client must send
			// "MailTemplateUseHTMLformat" to bind to this member.
			get 
			{
				_useHTMLformat = setPropertyValue(_useHTMLformat, PropertyIds.MailTemplateUseHTMLformat);
				return _useHTMLformat;
			}
			set
			{
				_useHTMLformat = value;
			}
		}

		/// <summary>
		/// WithValue
		/// </summary>
		[DataMember(Name="MailTemplateWithValue")]
    	[ApiMember(Name="MailTemplateWithValue", DataType="string", IsRequired=false)]
		public TrimStringProperty WithValue
		{
			// The last member, keyed by PropertyIds.MailTemplateWithValue. It is separate from
			// ForRecipientWithValue, which has its own key.
			get 
			{
				_withValue = setPropertyValue(_withValue, PropertyIds.MailTemplateWithValue);
				return _withValue;
			}
			set
			{
				_withValue = value;
			}
		}

		// Declare all private variables ..
		TrimProperty<BaseObjectTypes> _alertObjectType;
		/// <summary>
		/// The backing fields mirror the properties one for one and start null. Each getter
		/// overwrites its field with what setPropertyValue returns.
		/// </summary>
		TrimProperty<bool> _attachReference;
		TrimStringProperty _contentTemplate;
		TrimProperty<MailEventType> _forEventType;
		TrimProperty<PropertyIds> _forPropertyId;
		TrimProperty<PropertyIds> _forRecipientPropertyId;
		TrimStringProperty _forRecipientWithValue;
		TrimStringProperty _name;
		TrimStringProperty _objectsSelected;
		TrimStringProperty _recipientsSelected;
		TrimProperty<BaseObjectTypes> _relatingToObjectType;
		TrimStringProperty _replyTo;
		TrimStringProperty _subjectTemplate;
		TrimProperty<bool> _useHTMLformat;
		TrimStringProperty _withValue;
	}
}
