using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This is a serializable reference to a checkin style. Each property is exposed under its
    /// CheckinStyle-prefixed name for both the data contract and the API documentation. Values are
    /// loaded lazily, one property id at a time, and nothing is fetched until its getter is called.
    /// </summary>
    [DataContract]
    public class CheckinStyleRef
        : TrimMainObjectRef
    {
        /// <summary>
        /// Every backing field starts as null and is filled only when its property getter first
        /// runs or a caller assigns through the setter. The getter passes the current field and a
        /// property id to setPropertyValue and stores whatever comes back, so the field holds that
        /// result afterwards. Each property id matches the DataMember name, and the two should be
        /// renamed together.
        /// </summary>
        private TrimProperty<bool> _autoRender;
        private TrimProperty<bool> _containerCreation;
        /// <summary>
        /// Read together with _containerHasDateRange. The interval describes the window of a
        /// container that has a date range.
        /// </summary>
        private TrimProperty<DateIntervalSing> _containerDateInterval;
        /// <summary>
        /// This is the switch that gives _containerDateInterval its meaning.
        /// </summary>
        private TrimProperty<bool> _containerHasDateRange;
        /// <summary>
        /// Both _containerPerOwner and _containerSizeThreshold can be set at once. The property
        /// documentation explains which one takes precedence.
        /// </summary>
        private TrimProperty<bool> _containerPerOwner;
        /// <summary>
        /// Only a value above zero acts as a limit. Zero or a negative value means no size limit is
        /// set.
        /// </summary>
        private TrimProperty<int> _containerSizeThreshold;
        /// <summary>
        /// Both template strings below are limited to 512 characters by the documented maximum
        /// length.
        /// </summary>
        private TrimStringProperty _containerTitleTemplate;
        private TrimStringProperty _description;
        private TrimProperty<bool> _finalizeOnSave;
        private TrimStringProperty _gpsLocation;
        private TrimProperty<bool> _isMatterSubfolder;
        private TrimProperty<bool> _isMatterTemplate;
        /// <summary>
        /// When true, only the attachments of a mail are imported and the message itself is not.
        /// </summary>
        private TrimProperty<bool> _mailAttachmentsOnly;
        /// <summary>
        /// This holds a MailPersistence value and is published to the API as a string from that
        /// enum's allowable values.
        /// </summary>
        private TrimProperty<MailPersistence> _mailCleanupStyle;
        private TrimProperty<bool> _makePrivate;
        /// <summary>
        /// The name is the only member marked as required for the API. Clients treat it as the
        /// unique identifier, so it should not change once set.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// This is stored as a plain string of up to 512 characters, not as a structured type.
        /// </summary>
        private TrimStringProperty _security;
        /// <summary>
        /// This holds a SetAuthorOptions value and is exposed as a string from that enum's
        /// allowable values.
        /// </summary>
        private TrimProperty<SetAuthorOptions> _setAuthorOption;
        private TrimProperty<bool> _showDataEntryForm;
        /// <summary>
        /// The four UseForServerMail flags are independent of one another. Each one allows this
        /// style to be used for its own kind of incoming server mail.
        /// </summary>
        private TrimProperty<bool> _useForServerMailCalendar;
        private TrimProperty<bool> _useForServerMailConversationHistory;
        private TrimProperty<bool> _useForServerMailFolders;
        private TrimProperty<bool> _useForServerMailSentItems;

        /// <summary>
        /// The public parameterless constructor lets serializers create an empty instance. Every
        /// property then stays unset until it is read or assigned.
        /// </summary>
        public CheckinStyleRef() { }
        /// <summary>
        /// This reports which kind of main object the reference stands for. Returning a different
        /// value would make this reference describe another object type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.CheckinStyle;
        }

        #region Data Members

        /// <summary>
        /// The containing object. Name Column: CheckinStyleAutoRender. Data type: Bool.Settable: True.
        /// <para>Declares if the document must be auto rendered. If you need a different rendering profile you should call <link doc="DRARORO-TRIM:cm-iCheckinRecord1.SetRenderProfile">SetRenderProfile</link>. You can also pass an explicit argument to the Reset Rendering option associated to cm.Reset.
        /// </para><para>To configure your checkin styles for Records Manager, use the Trim Administration desktop administration client: Trim Configuration-&gt;Folders and Checkin Styles.</para>
        /// </summary>
        [DataMember(Name = "CheckinStyleAutoRender")]
		
        [ApiMember(Name="CheckinStyleAutoRender", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> AutoRender { get { _autoRender = setPropertyValue(_autoRender, PropertyIds.CheckinStyleAutoRender);return _autoRender; } set { _autoRender = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerCreation. Data type: Bool.
        /// <para>Declares if container creation is enabled.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerCreation")]
		
        [ApiMember(Name="CheckinStyleContainerCreation", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> ContainerCreation { get { _containerCreation = setPropertyValue(_containerCreation, PropertyIds.CheckinStyleContainerCreation);return _containerCreation; } set { _containerCreation = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerDateInterval. Data type: ConstSing.Settable: True.
        /// <para>If container provides a Date Range, declares what is the interval window.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerDateInterval")]
        [ApiAllowableValues("CheckinStyleContainerDateInterval", typeof(DateIntervalSing))]
        [ApiMember(Name="CheckinStyleContainerDateInterval", DataType="string", IsRequired=false )]
        public TrimProperty<DateIntervalSing> ContainerDateInterval { get { _containerDateInterval = setPropertyValue(_containerDateInterval, PropertyIds.CheckinStyleContainerDateInterval);return _containerDateInterval; } set { _containerDateInterval = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerHasDateRange. Data type: Bool.Settable: True.
        /// <para>Declares if the container manages a date window..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerHasDateRange")]
		
        [ApiMember(Name="CheckinStyleContainerHasDateRange", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> ContainerHasDateRange { get { _containerHasDateRange = setPropertyValue(_containerHasDateRange, PropertyIds.CheckinStyleContainerHasDateRange);return _containerHasDateRange; } set { _containerHasDateRange = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerPerOwner. Data type: Bool.
        /// <para>Declares if the container is created per owner. Since containers can't be complex (either per owner or by size), GARROLOR will prioritize the size. So if both muse be enabled, it will create per size and only the first container will be per owner.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerPerOwner")]
		
        [ApiMember(Name="CheckinStyleContainerPerOwner", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> ContainerPerOwner { get { _containerPerOwner = setPropertyValue(_containerPerOwner, PropertyIds.CheckinStyleContainerPerOwner);return _containerPerOwner; } set { _containerPerOwner = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerSizeThreshold. Data type: Integer.Settable: True.
        /// <para>Reports the maximum size, if greater than zero, that a container may reach before a new container is create.. 
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerSizeThreshold")]
		
        [ApiMember(Name="CheckinStyleContainerSizeThreshold", DataType="integer", IsRequired=false )]
        public TrimProperty<int> ContainerSizeThreshold { get { _containerSizeThreshold = setPropertyValue(_containerSizeThreshold, PropertyIds.CheckinStyleContainerSizeThreshold);return _containerSizeThreshold; } set { _containerSizeThreshold = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleContainerTitleTemplate. Data type: String.Settable: True.Max length: 512.
        /// <para>The format used to generate the title of a container .. $Auto.Owner$, $Auto.Old$ and $Auto.Old2$ may be used in the template..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleContainerTitleTemplate")]
		
        [ApiMember(Name="CheckinStyleContainerTitleTemplate", DataType="string", IsRequired=false )]
        public TrimStringProperty ContainerTitleTemplate { get { _containerTitleTemplate = setPropertyValue(_containerTitleTemplate, PropertyIds.CheckinStyleContainerTitleTemplate);return _containerTitleTemplate; } set { _containerTitleTemplate = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleDescription. Data type: String.Settable: True.Max length: 500.
        /// <para>Contains any additional information to help explain the main purpose of a style..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleDescription")]
		
        [ApiMember(Name="CheckinStyleDescription", DataType="string", IsRequired=false , Verb="GET")]
        public TrimStringProperty Description { get { _description = setPropertyValue(_description, PropertyIds.CheckinStyleDescription);return _description; } set { _description = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleFinalizeOnSave. Data type: Bool.Settable: True.
        /// <para>Declares if the record must be automatically finalized after saving it.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleFinalizeOnSave")]
		
        [ApiMember(Name="CheckinStyleFinalizeOnSave", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> FinalizeOnSave { get { _finalizeOnSave = setPropertyValue(_finalizeOnSave, PropertyIds.CheckinStyleFinalizeOnSave);return _finalizeOnSave; } set { _finalizeOnSave = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleGpsLocation. Data type: String.Settable: True.Max length: 512.
        /// <para>Default GPS location in the format &lt;name&gt;:&lt;latitude&gt;,&lt;longitude&gt;
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleGpsLocation")]
		
        [ApiMember(Name="CheckinStyleGpsLocation", DataType="string", IsRequired=false )]
        public TrimStringProperty GpsLocation { get { _gpsLocation = setPropertyValue(_gpsLocation, PropertyIds.CheckinStyleGpsLocation);return _gpsLocation; } set { _gpsLocation = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleIsMatterSubfolder. Data type: Bool.Settable: True.
        /// <para>Declares if the folder is in matter subfolder reference..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleIsMatterSubfolder")]
		
        [ApiMember(Name="CheckinStyleIsMatterSubfolder", DataType="boolean", IsRequired=false , Verb="GET")]
        public TrimProperty<bool> IsMatterSubfolder { get { _isMatterSubfolder = setPropertyValue(_isMatterSubfolder, PropertyIds.CheckinStyleIsMatterSubfolder);return _isMatterSubfolder; } set { _isMatterSubfolder = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleIsMatterTemplate. Data type: Bool.Settable: True.
        /// <para>Declares if the folder is in matter template reference..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleIsMatterTemplate")]
		
        [ApiMember(Name="CheckinStyleIsMatterTemplate", DataType="boolean", IsRequired=false , Verb="GET")]
        public TrimProperty<bool> IsMatterTemplate { get { _isMatterTemplate = setPropertyValue(_isMatterTemplate, PropertyIds.CheckinStyleIsMatterTemplate);return _isMatterTemplate; } set { _isMatterTemplate = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleMailAttachmentsOnly. Data type: Bool.Settable: True.
        /// <para>Whether to import the e-mail message and all attachments or just the attachments.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleMailAttachmentsOnly")]
		
        [ApiMember(Name="CheckinStyleMailAttachmentsOnly", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> MailAttachmentsOnly { get { _mailAttachmentsOnly = setPropertyValue(_mailAttachmentsOnly, PropertyIds.CheckinStyleMailAttachmentsOnly);return _mailAttachmentsOnly; } set { _mailAttachmentsOnly = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleMailCleanupStyle. Data type: Tag.Settable: True.Enum REF: IXVEVO.GARROLOR.ServiceModel.MailPersistence
        /// <para>For mail imports, controls what is to happen with the -trim.csmsg file after import.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleMailCleanupStyle")]
        [ApiAllowableValues("CheckinStyleMailCleanupStyle", typeof(MailPersistence))]
        [ApiMember(Name="CheckinStyleMailCleanupStyle", DataType="string", IsRequired=false)]
        public TrimProperty<MailPersistence> MailCleanupStyle { get { _mailCleanupStyle = setPropertyValue(_mailCleanupStyle, PropertyIds.CheckinStyleMailCleanupStyle);return _mailCleanupStyle; } set { _mailCleanupStyle = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleMakePrivate. Data type: Bool.Settable: True.
        /// <para>Make the record containers private owned when filed to private folders..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleMakePrivate")]
		
        [ApiMember(Name="CheckinStyleMakePrivate", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> MakePrivate { get { _makePrivate = setPropertyValue(_makePrivate, PropertyIds.CheckinStyleMakePrivate);return _makePrivate; } set { _makePrivate = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleName. Data type: String.Settable: True.Max length: 255.
        /// <para>A name which uniquely identifies this checkin style.### The name is the unique identifier for checkin style instances. Client software may not change the value of this property. Client software reads this property to get the unique name of this instance..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleName")]
		
        [ApiMember(Name="CheckinStyleName", DataType="string", IsRequired=true )]
        public TrimStringProperty Name { get { _name = setPropertyValue(_name, PropertyIds.CheckinStyleName);return _name; } set { _name = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleSecurity. Data type: String.Settable: True.Max length: 512.
        /// <para>Security code to apply to checked-in document.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleSecurity")]
		
        [ApiMember(Name="CheckinStyleSecurity", DataType="string", IsRequired=false )]
        public TrimStringProperty Security { get { _security = setPropertyValue(_security, PropertyIds.CheckinStyleSecurity);return _security; } set { _security = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleSetAuthorOption. Data type: Tag.Settable: True.Enum REF: IXVEVO.GARROLOR.ServiceModel.SetAuthorOptions
        /// <para>How to fill the Author/Contributor fields..
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleSetAuthorOption")]
        [ApiAllowableValues("CheckinStyleSetAuthorOption", typeof(SetAuthorOptions))]
        [ApiMember(Name="CheckinStyleSetAuthorOption", DataType="string", IsRequired=false)]
        public TrimProperty<SetAuthorOptions> SetAuthorOption { get { _setAuthorOption = setPropertyValue(_setAuthorOption, PropertyIds.CheckinStyleSetAuthorOption);return _setAuthorOption; } set { _setAuthorOption = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleShowDataEntryForm. Data type: Bool.Settable: True.
        /// <para>Declares if the data entry form is displayed or not.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleShowDataEntryForm")]
		
        [ApiMember(Name="CheckinStyleShowDataEntryForm", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> ShowDataEntryForm { get { _showDataEntryForm = setPropertyValue(_showDataEntryForm, PropertyIds.CheckinStyleShowDataEntryForm);return _showDataEntryForm; } set { _showDataEntryForm = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleUseForServerMailCalendar. Data type: Bool.Settable: True.
        /// <para>If this checkin style can be used to file incoming Server Mail events.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailCalendar")]
		
        [ApiMember(Name="CheckinStyleUseForServerMailCalendar", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> UseForServerMailCalendar { get { _useForServerMailCalendar = setPropertyValue(_useForServerMailCalendar, PropertyIds.CheckinStyleUseForServerMailCalendar);return _useForServerMailCalendar; } set { _useForServerMailCalendar = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleUseForServerMailConversationHistory. Data type: Bool.Settable: True.
        /// <para>If this checkin style can be used to file incoming Server Mail conversations.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailConversationHistory")]
		
        [ApiMember(Name="CheckinStyleUseForServerMailConversationHistory", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> UseForServerMailConversationHistory { get { _useForServerMailConversationHistory = setPropertyValue(_useForServerMailConversationHistory, PropertyIds.CheckinStyleUseForServerMailConversationHistory);return _useForServerMailConversationHistory; } set { _useForServerMailConversationHistory = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleUseForServerMailFolders. Data type: Bool.Settable: True.
        /// <para>If this checkin style can be used to file incoming Server Mail folders.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailFolders")]
		
        [ApiMember(Name="CheckinStyleUseForServerMailFolders", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> UseForServerMailFolders { get { _useForServerMailFolders = setPropertyValue(_useForServerMailFolders, PropertyIds.CheckinStyleUseForServerMailFolders);return _useForServerMailFolders; } set { _useForServerMailFolders = value; } }

        /// <summary>
        /// The containing object. Name Column: CheckinStyleUseForServerMailSentItems. Data type: Bool.Settable: True.
        /// <para>If this checkin style can be used to file Server Mail sent items.
        /// </para>
        /// </summary>
        [DataMember(Name = "CheckinStyleUseForServerMailSentItems")]
		
        [ApiMember(Name="CheckinStyleUseForServerMailSentItems", DataType="boolean", IsRequired=false )]
        public TrimProperty<bool> UseForServerMailSentItems { get { _useForServerMailSentItems = setPropertyValue(_useForServerMailSentItems, PropertyIds.CheckinStyleUseForServerMailSentItems);return _useForServerMailSentItems; } set { _useForServerMailSentItems = value; } }
        #endregion
    }
}
