/*
 * Defines the request and data shape for updating a check-in style through a ServiceStack POST
 * route whose typed reply is CheckinStylesResponse. Every property has a private backing field.
 * Each getter passes the current field and a property key to an inherited setPropertyValue helper,
 * writes the result back into the field and returns it, while each setter stores the value
 * directly. DataMember names set the serialized wire names, and ApiMember and ApiAllowableValues
 * attributes feed the service metadata. The getTrimType override supplies the object type constant
 * to the TrimMainObject base.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Update a CheckinStyle object.
    /// </summary>
    [Route("/CheckinStyle", "POST")]
    [DataContract]
    [Api("Update a CheckinStyle object.", BodyParameter = GenerateBodyParameter.Always)]
    public class CheckinStyle : TrimMainObject, IReturn<CheckinStylesResponse>
    {
        /// <summary>
        /// Gets or sets the DataEntryForm of the record
        /// </summary>
        [DataMember(Name = "RecordDataEntryForm")]
        public DataEntryForm RecordDataEntryForm
        {
            // Reading this property has a side effect: the backing field is overwritten with
            // whatever the inherited helper returns before it is handed back, so a caller sees the
            // helper's result rather than necessarily the value last assigned.
            get
            {
                // Keyed by the literal string "RecordDataEntryForm" instead of a PropertyIds
                // member, unlike the first class properties below; the string matches the
                // DataMember name, and a rename has to keep both in step by hand.
                _recordDataEntryForm = setPropertyValue(_recordDataEntryForm, "RecordDataEntryForm");
                // Returns the field only after the write-back above, so the helper's result is
                // also what the next read starts from.
                return _recordDataEntryForm;
            }
            // The setter does not call the helper, so an assigned value first reaches
            // setPropertyValue on the next read of the property.
            set { _recordDataEntryForm = value; }
        }
        /// <summary>
        /// Carries no DataMember attribute, so under the class's DataContract this field is not
        /// serialized; only the public property is.
        /// </summary>
        private DataEntryForm _recordDataEntryForm;

        /// <summary>
        /// Unlike the CheckinStyle-prefixed members, this property and RecordDataEntryForm have no
        /// ApiMember attribute, so no description, data type or required flag is declared for them
        /// in the API metadata.
        /// </summary>
        [DataMember(Name = "NeedsDataEntryForm")]
        public bool? NeedsDataEntryForm
        {
            get
            {
                // Uses the by-value variant of the helper with bool as its type argument because
                // the backing field is a nullable bool rather than a reference type; null is the
                // field's default until the setter or the helper stores a value.
                _needsDataEntryForm = setPropertyValueByVal<bool>(_needsDataEntryForm, "NeedsDataEntryForm");
                return _needsDataEntryForm;
            }
            // Assigning null here puts the field back into its default state before the next
            // getter call hands it to the helper.
            set { _needsDataEntryForm = value; }
        }
        /// <summary>
        /// Nullable so that absence of a value can be told apart from false when the object is
        /// serialized.
        /// </summary>
        private bool? _needsDataEntryForm;

        /// <summary>
        /// Gets the TrimType for an TrimMainObject object
        /// </summary>
        /// <returns>BaseObjectTypes</returns>
        protected override BaseObjectTypes getTrimType()
        {
	        // The base class gets the object type from this override rather than from data on the
	        // instance, so every CheckinStyle reports BaseObjectTypes.CheckinStyle whichever
	        // properties are populated.
	        return BaseObjectTypes.CheckinStyle;
        }
        #region CheckinStyle First Class Properties

        /// <summary>
        /// Gets or sets the Action property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleAction")]
        [ApiMember(Name = "CheckinStyleAction", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.ActionDefRef Action
        {
            // From here on, each getter follows the same read, write-back and return sequence,
            // keyed by a PropertyIds member whose name matches the DataMember wire name.
            get
            {
                // PropertyIds.CheckinStyleAction is the key for this property; swapping it for
                // another member would make the helper work on the wrong property's value while
                // the wire name stays CheckinStyleAction.
                _action = setPropertyValue(_action, PropertyIds.CheckinStyleAction);
                return _action;
            }
            // Accepts null, which leaves the reference field empty for the next read.
            set { _action = value; }
        }
        /// <summary>
        /// An ActionDefRef reference documented with DataType object, so the metadata describes it
        /// as a nested object rather than a scalar.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.ActionDefRef _action;

        /// <summary>
        /// Gets or sets the Addressee property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleAddressee")]
        [ApiMember(Name = "CheckinStyleAddressee", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.LocationRef Addressee
        {
            get
            {
                // The wire name is CheckinStyleAddressee while the C# name is Addressee; JSON sent
                // to the route has to use the prefixed name for DataContract-aware serialization
                // to fill this property.
                _addressee = setPropertyValue(_addressee, PropertyIds.CheckinStyleAddressee);
                return _addressee;
            }
            set { _addressee = value; }
        }
        /// <summary>
        /// Addressee, Assignee, SpecificAuthor and StyleOwner all hold the same LocationRef type,
        /// and only their PropertyIds keys and wire names tell them apart.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.LocationRef _addressee;

        /// <summary>
        /// Gets or sets the AlternativeContainer property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleAlternativeContainer")]
        [ApiMember(Name = "CheckinStyleAlternativeContainer", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.RecordRef AlternativeContainer
        {
            get
            {
                // AlternativeContainer and Container share the RecordRef type, so a copy-and-paste
                // slip in the PropertyIds key would compile cleanly; the key must stay
                // CheckinStyleAlternativeContainer.
                _alternativeContainer = setPropertyValue(_alternativeContainer, PropertyIds.CheckinStyleAlternativeContainer);
                return _alternativeContainer;
            }
            set { _alternativeContainer = value; }
        }
        /// <summary>
        /// Private and unattributed, so it is reached only through the AlternativeContainer
        /// property.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.RecordRef _alternativeContainer;

        /// <summary>
        /// Gets or sets the Assignee property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleAssignee")]
        [ApiMember(Name = "CheckinStyleAssignee", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.LocationRef Assignee
        {
            get
            {
                // Same pattern as Addressee, but keyed by PropertyIds.CheckinStyleAssignee.
                _assignee = setPropertyValue(_assignee, PropertyIds.CheckinStyleAssignee);
                return _assignee;
            }
            set { _assignee = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.LocationRef _assignee;

        /// <summary>
        /// Gets or sets the AutoRender property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleAutoRender")]
        [ApiMember(Name = "CheckinStyleAutoRender", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> AutoRender
        {
            // Wrapped in TrimProperty of Boolean rather than a bare bool, so the helper receives
            // and returns the wrapper object; the metadata still documents it as DataType boolean.
            get
            {
                // Any exception the helper throws propagates out of this getter, so serialization
                // of the whole object would fail at the first property whose read throws.
                _autoRender = setPropertyValue(_autoRender, PropertyIds.CheckinStyleAutoRender);
                return _autoRender;
            }
            set { _autoRender = value; }
        }
        /// <summary>
        /// The default of the field type applies until the setter or the helper assigns something
        /// else.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _autoRender;

        /// <summary>
        /// Gets or sets the Classification property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleClassification")]
        [ApiMember(Name = "CheckinStyleClassification", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.ClassificationRef Classification
        {
            get
            {
                // ClassificationRef is documented as an object, so a client supplies a nested
                // reference here rather than a plain string.
                _classification = setPropertyValue(_classification, PropertyIds.CheckinStyleClassification);
                return _classification;
            }
            set { _classification = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.ClassificationRef _classification;

        /// <summary>
        /// Gets or sets the Container property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainer")]
        [ApiMember(Name = "CheckinStyleContainer", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.RecordRef Container
        {
            get
            {
                // Keyed by CheckinStyleContainer; Matter and AlternativeContainer use the same
                // RecordRef type under different keys.
                _container = setPropertyValue(_container, PropertyIds.CheckinStyleContainer);
                return _container;
            }
            set { _container = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.RecordRef _container;

        /// <summary>
        /// Gets or sets the ContainerCreation property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerCreation")]
        [ApiMember(Name = "CheckinStyleContainerCreation", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> ContainerCreation
        {
            get
            {
                // ContainerCreation, ContainerHasDateRange and ContainerPerOwner are separate
                // boolean wrappers, each with its own key, so the helper treats each flag
                // independently.
                _containerCreation = setPropertyValue(_containerCreation, PropertyIds.CheckinStyleContainerCreation);
                return _containerCreation;
            }
            set { _containerCreation = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _containerCreation;

        /// <summary>
        /// Gets or sets the ContainerDateInterval property for a CheckinStyle object
        /// </summary>
        [ApiAllowableValues("CheckinStyleContainerDateInterval", typeof(IXVEVO.GARROLOR.ServiceModel.DateIntervalSing))]
        [DataMember(Name = "CheckinStyleContainerDateInterval")]
        [ApiMember(Name = "CheckinStyleContainerDateInterval", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.DateIntervalSing> ContainerDateInterval
        {
            // This property carries ApiAllowableValues built from the DateIntervalSing enum, so
            // the metadata lists that enum's names as the accepted strings, matching the DataType
            // string declared on it.
            get
            {
                // The helper receives the enum-typed wrapper; the enum value itself stays inside
                // TrimProperty rather than in a bare field.
                _containerDateInterval = setPropertyValue(_containerDateInterval, PropertyIds.CheckinStyleContainerDateInterval);
                return _containerDateInterval;
            }
            set { _containerDateInterval = value; }
        }
        /// <summary>
        /// Typed TrimProperty of DateIntervalSing, which ties the values this field can hold to
        /// that enum's members.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.DateIntervalSing> _containerDateInterval;

        /// <summary>
        /// Gets or sets the ContainerHasDateRange property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerHasDateRange")]
        [ApiMember(Name = "CheckinStyleContainerHasDateRange", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> ContainerHasDateRange
        {
            get
            {
                // Same boolean wrapper pattern, keyed by CheckinStyleContainerHasDateRange; it is
                // a property in its own right, separate from ContainerDateInterval.
                _containerHasDateRange = setPropertyValue(_containerHasDateRange, PropertyIds.CheckinStyleContainerHasDateRange);
                return _containerHasDateRange;
            }
            set { _containerHasDateRange = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _containerHasDateRange;

        /// <summary>
        /// Gets or sets the ContainerPerOwner property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerPerOwner")]
        [ApiMember(Name = "CheckinStyleContainerPerOwner", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> ContainerPerOwner
        {
            get
            {
                // Keyed by CheckinStyleContainerPerOwner; as with every property here, setting the
                // flag alone stores only the wrapper on this object.
                _containerPerOwner = setPropertyValue(_containerPerOwner, PropertyIds.CheckinStyleContainerPerOwner);
                return _containerPerOwner;
            }
            set { _containerPerOwner = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _containerPerOwner;

        /// <summary>
        /// Gets or sets the ContainerPerUserField property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerPerUserField")]
        [ApiMember(Name = "CheckinStyleContainerPerUserField", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.FieldDefinitionRef ContainerPerUserField
        {
            get
            {
                // FieldDefinitionRef is documented as an object, so the metadata describes a
                // nested reference rather than a field name string.
                _containerPerUserField = setPropertyValue(_containerPerUserField, PropertyIds.CheckinStyleContainerPerUserField);
                return _containerPerUserField;
            }
            set { _containerPerUserField = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.FieldDefinitionRef _containerPerUserField;

        /// <summary>
        /// Gets or sets the ContainerSizeThreshold property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerSizeThreshold")]
        [ApiMember(Name = "CheckinStyleContainerSizeThreshold", DataType = "integer", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Int32> ContainerSizeThreshold
        {
            get
            {
                // The only integer-typed property in the class: TrimProperty of Int32 with
                // ApiMember DataType integer, so the metadata describes it as a number while the
                // wrapper object is what the helper receives.
                _containerSizeThreshold = setPropertyValue(_containerSizeThreshold, PropertyIds.CheckinStyleContainerSizeThreshold);
                return _containerSizeThreshold;
            }
            set { _containerSizeThreshold = value; }
        }
        /// <summary>
        /// Holds the wrapper rather than an int, so the field's default is the default of the
        /// wrapper type rather than zero.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Int32> _containerSizeThreshold;

        /// <summary>
        /// Gets or sets the ContainerTitleTemplate property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerTitleTemplate")]
        [ApiMember(Name = "CheckinStyleContainerTitleTemplate", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty ContainerTitleTemplate
        {
            get
            {
                // TrimStringProperty is used for string-valued properties in place of a raw string
                // and is documented with DataType string.
                _containerTitleTemplate = setPropertyValue(_containerTitleTemplate, PropertyIds.CheckinStyleContainerTitleTemplate);
                return _containerTitleTemplate;
            }
            set { _containerTitleTemplate = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _containerTitleTemplate;

        /// <summary>
        /// Gets or sets the ContainerType property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerType")]
        [ApiMember(Name = "CheckinStyleContainerType", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.RecordTypeRef ContainerType
        {
            get
            {
                // ContainerType, RecordType and SubFolderRecordType share RecordTypeRef, so only
                // the PropertyIds key decides which one the helper serves.
                _containerType = setPropertyValue(_containerType, PropertyIds.CheckinStyleContainerType);
                return _containerType;
            }
            set { _containerType = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.RecordTypeRef _containerType;

        /// <summary>
        /// Gets or sets the Description property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleDescription")]
        [ApiMember(Name = "CheckinStyleDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Description
        {
            // The ApiMember for this property sets Verb to GET, so the metadata documents it for
            // the GET verb even though the class route is declared for POST only.
            get
            {
                // Keyed by CheckinStyleDescription; the getter runs the same way whatever verb the
                // attributes document.
                _description = setPropertyValue(_description, PropertyIds.CheckinStyleDescription);
                return _description;
            }
            set { _description = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _description;

        /// <summary>
        /// Gets or sets the FinalizeOnSave property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleFinalizeOnSave")]
        [ApiMember(Name = "CheckinStyleFinalizeOnSave", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> FinalizeOnSave
        {
            get
            {
                // A boolean wrapper keyed by CheckinStyleFinalizeOnSave; as with every property
                // here, the setter stores it without running the helper.
                _finalizeOnSave = setPropertyValue(_finalizeOnSave, PropertyIds.CheckinStyleFinalizeOnSave);
                return _finalizeOnSave;
            }
            set { _finalizeOnSave = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _finalizeOnSave;

        /// <summary>
        /// Gets or sets the GpsLocation property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleGpsLocation")]
        [ApiMember(Name = "CheckinStyleGpsLocation", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty GpsLocation
        {
            get
            {
                // Another TrimStringProperty, keyed by CheckinStyleGpsLocation; the metadata
                // declares its type only as string.
                _gpsLocation = setPropertyValue(_gpsLocation, PropertyIds.CheckinStyleGpsLocation);
                return _gpsLocation;
            }
            set { _gpsLocation = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _gpsLocation;

        /// <summary>
        /// Gets or sets the InitiateWorkflow property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleInitiateWorkflow")]
        [ApiMember(Name = "CheckinStyleInitiateWorkflow", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateRef InitiateWorkflow
        {
            get
            {
                // WorkflowTemplateRef is documented as an object and keyed by
                // CheckinStyleInitiateWorkflow.
                _initiateWorkflow = setPropertyValue(_initiateWorkflow, PropertyIds.CheckinStyleInitiateWorkflow);
                return _initiateWorkflow;
            }
            set { _initiateWorkflow = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.WorkflowTemplateRef _initiateWorkflow;

        /// <summary>
        /// Gets or sets the IsMatterSubfolder property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleIsMatterSubfolder")]
        [ApiMember(Name = "CheckinStyleIsMatterSubfolder", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> IsMatterSubfolder
        {
            // IsMatterSubfolder and IsMatterTemplate are both documented for the GET verb only,
            // like Description and Matter.
            get
            {
                // The setter is still public, so a POST body that includes
                // CheckinStyleIsMatterSubfolder can fill this field whatever verb the metadata
                // documents.
                _isMatterSubfolder = setPropertyValue(_isMatterSubfolder, PropertyIds.CheckinStyleIsMatterSubfolder);
                return _isMatterSubfolder;
            }
            set { _isMatterSubfolder = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _isMatterSubfolder;

        /// <summary>
        /// Gets or sets the IsMatterTemplate property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleIsMatterTemplate")]
        [ApiMember(Name = "CheckinStyleIsMatterTemplate", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> IsMatterTemplate
        {
            get
            {
                // Keyed by CheckinStyleIsMatterTemplate; it is separate from IsMatterSubfolder
                // even though the two share a type and a verb restriction.
                _isMatterTemplate = setPropertyValue(_isMatterTemplate, PropertyIds.CheckinStyleIsMatterTemplate);
                return _isMatterTemplate;
            }
            set { _isMatterTemplate = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _isMatterTemplate;

        /// <summary>
        /// Gets or sets the Jurisdiction property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleJurisdiction")]
        [ApiMember(Name = "CheckinStyleJurisdiction", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.JurisdictionRef Jurisdiction
        {
            get
            {
                // JurisdictionRef is documented as an object and read through the same write-back
                // sequence as every reference property here.
                _jurisdiction = setPropertyValue(_jurisdiction, PropertyIds.CheckinStyleJurisdiction);
                return _jurisdiction;
            }
            set { _jurisdiction = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.JurisdictionRef _jurisdiction;

        /// <summary>
        /// Gets or sets the MailAttachmentsOnly property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleMailAttachmentsOnly")]
        [ApiMember(Name = "CheckinStyleMailAttachmentsOnly", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> MailAttachmentsOnly
        {
            get
            {
                // A boolean wrapper keyed by CheckinStyleMailAttachmentsOnly.
                _mailAttachmentsOnly = setPropertyValue(_mailAttachmentsOnly, PropertyIds.CheckinStyleMailAttachmentsOnly);
                return _mailAttachmentsOnly;
            }
            set { _mailAttachmentsOnly = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _mailAttachmentsOnly;

        /// <summary>
        /// Gets or sets the MailCleanupStyle property for a CheckinStyle object
        /// </summary>
        [ApiAllowableValues("CheckinStyleMailCleanupStyle", typeof(IXVEVO.GARROLOR.ServiceModel.MailPersistence))]
        [DataMember(Name = "CheckinStyleMailCleanupStyle")]
        [ApiMember(Name = "CheckinStyleMailCleanupStyle", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MailPersistence> MailCleanupStyle
        {
            // ApiAllowableValues draws the listed strings from the MailPersistence enum, so
            // clients see that enum's member names as the accepted values for
            // CheckinStyleMailCleanupStyle.
            get
            {
                // The helper receives the MailPersistence wrapper and its result replaces the
                // field, so any value the helper supplies is what later reads return.
                _mailCleanupStyle = setPropertyValue(_mailCleanupStyle, PropertyIds.CheckinStyleMailCleanupStyle);
                return _mailCleanupStyle;
            }
            set { _mailCleanupStyle = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MailPersistence> _mailCleanupStyle;

        /// <summary>
        /// Gets or sets the MakePrivate property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleMakePrivate")]
        [ApiMember(Name = "CheckinStyleMakePrivate", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> MakePrivate
        {
            get
            {
                // A boolean wrapper keyed by CheckinStyleMakePrivate.
                _makePrivate = setPropertyValue(_makePrivate, PropertyIds.CheckinStyleMakePrivate);
                return _makePrivate;
            }
            set { _makePrivate = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _makePrivate;

        /// <summary>
        /// Gets or sets the Matter property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleMatter")]
        [ApiMember(Name = "CheckinStyleMatter", DataType = "object", IsRequired = false, Verb = "GET")]
        public IXVEVO.GARROLOR.ServiceModel.RecordRef Matter
        {
            get
            {
                // Matter is a RecordRef documented for the GET verb only, unlike Container and
                // AlternativeContainer, which have no verb restriction.
                _matter = setPropertyValue(_matter, PropertyIds.CheckinStyleMatter);
                return _matter;
            }
            set { _matter = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.RecordRef _matter;

        /// <summary>
        /// Gets or sets the Name property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleName")]
        [ApiMember(Name = "CheckinStyleName", DataType = "string", IsRequired = true)]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Name
        {
            // Name and StyleOwner are the only members whose ApiMember sets IsRequired to true;
            // every other documented property is marked optional.
            get
            {
                // IsRequired only describes the property in the metadata; this getter runs the
                // same helper and write-back whether or not a value was supplied.
                _name = setPropertyValue(_name, PropertyIds.CheckinStyleName);
                return _name;
            }
            set { _name = value; }
        }
        /// <summary>
        /// The field's default stays in place until something assigns it, so its default is what
        /// the helper receives when the property was never supplied.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _name;

        /// <summary>
        /// Gets or sets the RecordType property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleRecordType")]
        [ApiMember(Name = "CheckinStyleRecordType", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.RecordTypeRef RecordType
        {
            get
            {
                // Keyed by CheckinStyleRecordType, separate from ContainerType and
                // SubFolderRecordType despite the shared RecordTypeRef type.
                _recordType = setPropertyValue(_recordType, PropertyIds.CheckinStyleRecordType);
                return _recordType;
            }
            set { _recordType = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.RecordTypeRef _recordType;

        /// <summary>
        /// Gets or sets the RetentionSchedule property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleRetentionSchedule")]
        [ApiMember(Name = "CheckinStyleRetentionSchedule", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.ScheduleRef RetentionSchedule
        {
            get
            {
                // ScheduleRef is documented as an object and keyed by
                // CheckinStyleRetentionSchedule.
                _retentionSchedule = setPropertyValue(_retentionSchedule, PropertyIds.CheckinStyleRetentionSchedule);
                return _retentionSchedule;
            }
            set { _retentionSchedule = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.ScheduleRef _retentionSchedule;

        /// <summary>
        /// Gets or sets the Security property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleSecurity")]
        [ApiMember(Name = "CheckinStyleSecurity", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Security
        {
            get
            {
                // Security is declared as a TrimStringProperty with DataType string, so its
                // metadata shows plain text rather than a nested object.
                _security = setPropertyValue(_security, PropertyIds.CheckinStyleSecurity);
                return _security;
            }
            set { _security = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _security;

        /// <summary>
        /// Gets or sets the SetAuthorOption property for a CheckinStyle object
        /// </summary>
        [ApiAllowableValues("CheckinStyleSetAuthorOption", typeof(IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions))]
        [DataMember(Name = "CheckinStyleSetAuthorOption")]
        [ApiMember(Name = "CheckinStyleSetAuthorOption", DataType = "string", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions> SetAuthorOption
        {
            // ApiAllowableValues lists the SetAuthorOptions enum names as the accepted strings for
            // this property.
            get
            {
                // SpecificAuthor is a separate LocationRef property; this getter reads and writes
                // back only the option value keyed by CheckinStyleSetAuthorOption.
                _setAuthorOption = setPropertyValue(_setAuthorOption, PropertyIds.CheckinStyleSetAuthorOption);
                return _setAuthorOption;
            }
            set { _setAuthorOption = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions> _setAuthorOption;

        /// <summary>
        /// Gets or sets the ShowDataEntryForm property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleShowDataEntryForm")]
        [ApiMember(Name = "CheckinStyleShowDataEntryForm", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> ShowDataEntryForm
        {
            get
            {
                // The wire name CheckinStyleShowDataEntryForm is distinct from the unprefixed
                // NeedsDataEntryForm and RecordDataEntryForm members at the top of the class.
                _showDataEntryForm = setPropertyValue(_showDataEntryForm, PropertyIds.CheckinStyleShowDataEntryForm);
                return _showDataEntryForm;
            }
            set { _showDataEntryForm = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _showDataEntryForm;

        /// <summary>
        /// Gets or sets the SpecificAuthor property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleSpecificAuthor")]
        [ApiMember(Name = "CheckinStyleSpecificAuthor", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.LocationRef SpecificAuthor
        {
            get
            {
                // A LocationRef keyed by CheckinStyleSpecificAuthor, held separately from the
                // SetAuthorOption value.
                _specificAuthor = setPropertyValue(_specificAuthor, PropertyIds.CheckinStyleSpecificAuthor);
                return _specificAuthor;
            }
            set { _specificAuthor = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.LocationRef _specificAuthor;

        /// <summary>
        /// Gets or sets the StyleOwner property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleStyleOwner")]
        [ApiMember(Name = "CheckinStyleStyleOwner", DataType = "object", IsRequired = true)]
        public IXVEVO.GARROLOR.ServiceModel.LocationRef StyleOwner
        {
            get
            {
                // Documented with IsRequired true, like Name; the wire name repeats the word Style
                // as CheckinStyleStyleOwner because every first class property takes the
                // CheckinStyle prefix before its own name.
                _styleOwner = setPropertyValue(_styleOwner, PropertyIds.CheckinStyleStyleOwner);
                return _styleOwner;
            }
            set { _styleOwner = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.LocationRef _styleOwner;

        /// <summary>
        /// Gets or sets the SubFolderRecordType property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleSubFolderRecordType")]
        [ApiMember(Name = "CheckinStyleSubFolderRecordType", DataType = "object", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.RecordTypeRef SubFolderRecordType
        {
            get
            {
                // Keyed by CheckinStyleSubFolderRecordType and typed RecordTypeRef, the same type
                // as ContainerType and RecordType.
                _subFolderRecordType = setPropertyValue(_subFolderRecordType, PropertyIds.CheckinStyleSubFolderRecordType);
                return _subFolderRecordType;
            }
            set { _subFolderRecordType = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.RecordTypeRef _subFolderRecordType;

        /// <summary>
        /// Gets or sets the UseForServerMailCalendar property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailCalendar")]
        [ApiMember(Name = "CheckinStyleUseForServerMailCalendar", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> UseForServerMailCalendar
        {
            get
            {
                // The four UseForServerMail properties are separate boolean wrappers with separate
                // keys, so setting one has no effect on the others.
                _useForServerMailCalendar = setPropertyValue(_useForServerMailCalendar, PropertyIds.CheckinStyleUseForServerMailCalendar);
                return _useForServerMailCalendar;
            }
            set { _useForServerMailCalendar = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _useForServerMailCalendar;

        /// <summary>
        /// Gets or sets the UseForServerMailConversationHistory property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailConversationHistory")]
        [ApiMember(Name = "CheckinStyleUseForServerMailConversationHistory", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> UseForServerMailConversationHistory
        {
            get
            {
                // Keyed by CheckinStyleUseForServerMailConversationHistory, the longest wire name
                // in the class; it must match its DataMember name exactly for clients to fill it.
                _useForServerMailConversationHistory = setPropertyValue(_useForServerMailConversationHistory, PropertyIds.CheckinStyleUseForServerMailConversationHistory);
                return _useForServerMailConversationHistory;
            }
            set { _useForServerMailConversationHistory = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _useForServerMailConversationHistory;

        /// <summary>
        /// Gets or sets the UseForServerMailFolders property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailFolders")]
        [ApiMember(Name = "CheckinStyleUseForServerMailFolders", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> UseForServerMailFolders
        {
            get
            {
                // Keyed by CheckinStyleUseForServerMailFolders and read through the same
                // write-back sequence as the other flags.
                _useForServerMailFolders = setPropertyValue(_useForServerMailFolders, PropertyIds.CheckinStyleUseForServerMailFolders);
                return _useForServerMailFolders;
            }
            set { _useForServerMailFolders = value; }
        }
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _useForServerMailFolders;

        /// <summary>
        /// Gets or sets the UseForServerMailSentItems property for a CheckinStyle object
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailSentItems")]
        [ApiMember(Name = "CheckinStyleUseForServerMailSentItems", DataType = "boolean", IsRequired = false)]
        public IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> UseForServerMailSentItems
        {
            get
            {
                // The last first class property follows the same read, write-back and return
                // sequence; a new property added to the region needs its own backing field,
                // PropertyIds key and matching DataMember name to fit the same pattern.
                _useForServerMailSentItems = setPropertyValue(_useForServerMailSentItems, PropertyIds.CheckinStyleUseForServerMailSentItems);
                return _useForServerMailSentItems;
            }
            set { _useForServerMailSentItems = value; }
        }
        /// <summary>
        /// Like the other backing fields, it is private and unattributed, so only the public
        /// property takes part in serialization.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<System.Boolean> _useForServerMailSentItems;
        #endregion
    }
}
