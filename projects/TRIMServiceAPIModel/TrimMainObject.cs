/*
 * Base model for the service's main objects, used both to carry request options and to return
 * object state. The KnownType list lets the data contract serializer handle each listed subclass
 * where a TrimMainObject is declared. Most read-only properties follow one pattern: the getter
 * passes its backing field and the property name to setPropertyValue or setPropertyValueByVal,
 * stores the result back into the field, and then returns it. Request options such as Properties,
 * PropertySets and PropertyValue are plain auto properties, and InitProperties fills in their
 * defaults. Q switches an update into batch mode, and Equals and GetHashCode identify objects by
 * Uri and TrimType.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    // A subclass that appears where TrimMainObject is declared must be listed here, or the data
    // contract serializer rejects it as an unknown type.
    [KnownType(typeof(ActionDef))]
	[KnownType(typeof(Activity))]
	[KnownType(typeof(AgendaItem))]
	[KnownType(typeof(AgendaItemType))]
	[KnownType(typeof(Alert))]
	[KnownType(typeof(ArchiveEvent))]
	[KnownType(typeof(AutoPartRule))]
	[KnownType(typeof(Census))]
	[KnownType(typeof(CheckinPlace))]
	[KnownType(typeof(CheckinStyle))]
	[KnownType(typeof(Classification))]
	[KnownType(typeof(Communication))]
	[KnownType(typeof(Consignment))]
	[KnownType(typeof(ConsignmentApprover))]
	[KnownType(typeof(ConsignmentIssue))]
	[KnownType(typeof(ConsignmentRejection))]
	[KnownType(typeof(ConsignmentTemplate))]
	[KnownType(typeof(DocumentQueue))]
	[KnownType(typeof(ElectronicStore))]
	[KnownType(typeof(ExternalIcon))]
	[KnownType(typeof(ExternalLink))]
	[KnownType(typeof(ExternalWorkflow))]
	[KnownType(typeof(ExternalWorkflowTask))]
	[KnownType(typeof(ExternalWorkflowType))]
	[KnownType(typeof(FieldDefinition))]
	[KnownType(typeof(History))]
	[KnownType(typeof(Hold))]
	[KnownType(typeof(HtmlLayout))]
	[KnownType(typeof(Jurisdiction))]
	[KnownType(typeof(Keyword))]
	[KnownType(typeof(Location))]
	[KnownType(typeof(LookupItem))]
	[KnownType(typeof(LookupSet))]
	[KnownType(typeof(MailTemplate))]
	[KnownType(typeof(Meeting))]
	[KnownType(typeof(MeetingType))]
	[KnownType(typeof(MetadataRule))]
	[KnownType(typeof(MinuteItem))]
	[KnownType(typeof(MinuteItemType))]
	[KnownType(typeof(OfflineRecord))]
	[KnownType(typeof(Origin))]
	[KnownType(typeof(OriginHistory))]
	[KnownType(typeof(Record))]
	[KnownType(typeof(RecordAction))]
	[KnownType(typeof(RecordType))]
	[KnownType(typeof(Report))]
	[KnownType(typeof(ReportBitmap))]
	[KnownType(typeof(Request))]
	[KnownType(typeof(Revision))]
	[KnownType(typeof(SavedSearch))]
	[KnownType(typeof(Schedule))]
	[KnownType(typeof(ScheduledTask))]
	[KnownType(typeof(SearchForm))]
	[KnownType(typeof(SecurityCaveat))]
	[KnownType(typeof(SecurityGuide))]
	[KnownType(typeof(SecurityLevel))]
	[KnownType(typeof(SharePointItem))]
	[KnownType(typeof(Space))]
	[KnownType(typeof(StopWord))]
	[KnownType(typeof(StorePool))]
	[KnownType(typeof(TodoItem))]
	[KnownType(typeof(UserLabel))]
	[KnownType(typeof(Workflow))]
	[KnownType(typeof(WorkflowTemplate))]
	[KnownType(typeof(WorkingCopy))]
	[KnownType(typeof(ZipCode))]
	[KnownType(typeof(Database))]
	[DataContract]
    public class TrimMainObject : TrimObject, IMainObjectRequest
    {
		#region Properties

        [DataMember(Name = "IsDeleteOk")]
        public BooleanWithReason IsDeleteOk
        {
            // The getter writes the result of setPropertyValue back into the field, so the next
            // read starts from that value instead of the original one.
            get { return _isDeleteOk = setPropertyValue(_isDeleteOk, "IsDeleteOk"); }
            set { _isDeleteOk = value; }
        }
        BooleanWithReason _isDeleteOk;

        [DataMember(Name = "ExternalLinkUrls")]
        public MainObjectLinkDictionary ExternalLinkUrls
        {
            get { return _externalLinkUrls = setPropertyValue(_externalLinkUrls, "ExternalLinkUrls"); }
            set { _externalLinkUrls = value; }
        }
        MainObjectLinkDictionary _externalLinkUrls;

        [DataMember(Name = "ExternalLinkParameters")]
        public MainObjectLinkDictionary ExternalLinkParameters
        {
            get { return _externalLinkParameters = setPropertyValue(_externalLinkParameters, "ExternalLinkParameters"); }
            set { _externalLinkParameters = value; }
        }
        MainObjectLinkDictionary _externalLinkParameters;

        /// <summary>
        /// Action requests are carried as properties. MainObjectActionProperty and MainActionRoute
        /// mark them, in the same way as the action properties inherited from TrimObject, such as
        /// CloseRecord.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "Refresh", DataType = "object", IsRequired = false, Verb = "POST", Description = "Resets this object to the current state on the database, will revert any changes that might have been made. Only required if you are not using BOBnotifications, or need to guarantee a really up-to-date version of the object state.")]
        [MainActionRoute()]
        public Refresh Refresh { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "Reindex", DataType = "object", IsRequired = false, Verb = "POST", Description = "Sends an indexing request to the event processor to update main text index on the object, indexes for additional fields or indexes for the content engine.")]
        [MainActionRoute()]
        public Reindex Reindex { get; set; }

        [DataMember(Name = "IsInFavorites")]
        public bool? IsInFavorites
        {
            // The bool? variant of the same getter pattern, using setPropertyValueByVal<bool>.
            // Because the property is nullable, callers must test HasValue before using Value.
            get { return _isInFavorites = setPropertyValueByVal<bool>(_isInFavorites, "IsInFavorites"); }
            set { _isInFavorites = value; }
        }
        bool? _isInFavorites;

        [DataMember(Name = "PossiblyHasSubordinates")]
        public bool? PossiblyHasSubordinates
        {
            get { return _possiblyHasSubordinates = setPropertyValueByVal<bool>(_possiblyHasSubordinates, "PossiblyHasSubordinates"); }
            set { _possiblyHasSubordinates = value; }
        }
        bool? _possiblyHasSubordinates;

        [DataMember(Name = "CanAddToNotes")]
        public bool? CanAddToNotes
        {
            get { return _canAddToNotes = setPropertyValueByVal<bool>(_canAddToNotes, "CanAddToNotes"); }
            set { _canAddToNotes = value; }
        }
        bool? _canAddToNotes;

        [DataMember(Name = "CanModifyExistingNotes")]
        public bool? CanModifyExistingNotes
        {
            get { return _canModifyExistingNotes = setPropertyValueByVal<bool>(_canModifyExistingNotes, "CanModifyExistingNotes"); }
            set { _canModifyExistingNotes = value; }
        }
        bool? _canModifyExistingNotes;

        [DataMember(Name = "DateLastUpdated")]
        public TrimDateTime DateLastUpdated
        {
            get { return _dateLastUpdated = setPropertyValue(_dateLastUpdated, "DateLastUpdated"); }
            set { _dateLastUpdated = value; }
        }
        TrimDateTime _dateLastUpdated;

        [DataMember(Name = "LastUpdatedBy")]
        public LocationRef LastUpdatedBy
        {
            get { return _lastUpdatedBy = setPropertyValue(_lastUpdatedBy, "LastUpdatedBy"); }
            set { _lastUpdatedBy = value; }
        }
        LocationRef _lastUpdatedBy;

        [DataMember(Name = "AttachedLabels")]
        public TrimStringProperty AttachedLabels
        {
            get { return _attachedLabels = setPropertyValue(_attachedLabels, "AttachedLabels"); }
            set { _attachedLabels = value; }
        }
         TrimStringProperty _attachedLabels;

        [DataMember(Name = "IgnoreIrrelevantFields")]
        [ApiMemberAttribute(Name = "IgnoreIrrelevantFields", IsRequired = false, Verb = "POST", Description = "True to ignore any additional fields sent that are not used by the underlying SDK object.")]
        public bool? IgnoreIrrelevantFields { get; set; }

        [DataMember(Name = "FailOnWarnings")]
        [ApiMemberAttribute(Name = "FailOnWarnings", IsRequired = false, Verb = "POST", Description = "True to not create/save an object if there are any warnings.")]
        public bool? FailOnWarnings { get; set; }

        /// <summary>
        /// Declared nullable, like the flags beside it, so a flag that was left out can be told
        /// apart from one explicitly set to false.
        /// </summary>
        [DataMember(Name = "ByPassSave")]
        [ApiMemberAttribute(Name = "ByPassSave", IsRequired = false, Verb = "POST", Description = "True to not save the object.  One use of this is to set one or more properties on a Record, post and return the data entry form.  The data entry form will then reflect the various properties set on the original Record.")]
        public bool? ByPassSave { get; set; }

        [DataMember(Name = "NoSave")]
        [ApiMemberAttribute(Name = "NoSave", IsRequired = false, Verb = "POST", Description = "Similar to ByPassSave except that any actions on the Record (.e.g. SetToFavorites) will be called. Unlike ByPassSave this will allow changes to object.")]
        public bool? NoSave { get; set; }
	
		#endregion

        #region Constructors

        /// <summary>
        /// Leaves _trimType at the enum's default value until TrimType is set or a subclass
        /// overrides getTrimType.
        /// </summary>
        public TrimMainObject()
        { }

        /// <summary>
        /// base(trimType) calls the TrimType setter from TrimObject's constructor. Because TrimType
        /// is overridden here, the value lands in _trimType.
        /// </summary>
        public TrimMainObject(BaseObjectTypes trimType)
            : base(trimType)
        {}

        #endregion

        #region Additional Properties

        [DataMember]
        [ApiMemberAttribute(Name = "ensureCachedItemIsCurrent", DataType = "boolean", IsRequired = false, Description = "Checks the object cache to ensure that the nominated object in the cache is current with the latest updated copy of the object committed to the database. If you run into regular object contention problems you might wish to do this prior to commencing an update transaction.")]
        public bool? EnsureCachedItemIsCurrent { get; set; }

        /// <summary>
        /// Any non-null Q makes IsBatch return true, whatever the query contains.
        /// </summary>
        [DataMember]
        [ApiMemberAttribute(Name = "q", DataType = "string", IsRequired = false, Description = "Specify a query here to apply the update to a set of Records rather than only one (as specified by the Uri).")]
        public BatchQuery Q { get; set; }

		// property sets and properties sent must be an Array
		// Properties are the arbitrary properties the user sets on objects for their own purposes, need not be defined in the data  base
		[ApiMemberAttribute(Name = "properties", DataType = "string", Verb = "POST", IsRequired = false, AllowMultiple = true, Description = "Specify which properties, in addition to those posted, should be returned by the request.")]
		[DataMember(Name = "properties")]
		public List<string> Properties { get; set; }

        [ApiMemberAttribute(Name = "descendantProperties", DataType = "string", IsRequired = false, AllowMultiple = true, Description = " A comma separated list of object properties, applies only to object properties of this and lower level properties e.g. RecordNumber,RecordTitle.")]
        [DataMember(Name = "DescendantProperties")]
        public List<string> DescendantProperties { get; set; }

        [ApiMemberAttribute(Name = "propertySets", DataType = "string", Verb = "POST", IsRequired = false, AllowMultiple = true, Description = "Specify Property Sets, in addition to those posted, to be returned by the request.")]
		[DataMember(Name = "propertySets")]
		public List<string> PropertySets { get; set; }

        /// <summary>
        /// A string array rather than typed action objects, so actions named in a form post arrive
        /// only as their names.
        /// </summary>
        [ApiMemberAttribute(Name = "ServiceActions", DataType = "string", Verb = "NONE", IsRequired = false, AllowMultiple = true, ExcludeInSchema = true, Description = "List of actions to be called after this object is saved.  Use this from HTML form post, otherwise use the service action property on the model.")]
        [DataMember(Name = "ServiceActions")]
        public string[] ServiceActions { get; set; }

        [ApiAllowableValues("PropertyValue", typeof(PropertyType))]
        [ApiMemberAttribute(Name = "PropertyValue", DataType = "string", Verb = "POST", IsRequired = false, Description = "Include the raw value, the string value, or both in the results.")]
        [DataMember(Name = "PropertyValue")]
        public PropertyType? PropertyValue { get; set; }

        /// <summary>
        /// Has no DataMember attribute on a DataContract class, so this flag is not carried in the
        /// serialized body.
        /// </summary>
        public bool IncludePropertyDefs { get; set; }

        [DataMember(Name = "StringDisplayType")]
        public StringDisplayType? StringDisplayType { get; set; }

        [ApiMemberAttribute(Name = "OverrideChildCollections", DataType = "string", Verb = "POST", IsRequired = false, Description = "The names of child collection properties which should be overriden not appended to.")]
        [DataMember(Name = "OverrideChildCollections")]
        public string[] OverrideChildCollections { get; set; }

		/// <summary>
		/// Gives null lists empty instances and sets PropertyValue to the default Both, keeping any
		/// values the request already supplied. After it runs, Properties and PropertySets can be
		/// added to without null checks.
		/// </summary>
		public void InitProperties()
		{
			if (Properties == null)
			{
				Properties = new List<string>();
			}
			if (PropertySets == null)
			{
				PropertySets = new List<string>();
			}
            if (!PropertyValue.HasValue)
            {
                PropertyValue = PropertyType.Both;
            }
		}

		// the following property is set internally and should not be used by client applications, and therefore is not serialized into the body.
		[IgnoreDataMember]
		public Dictionary<string, string> CustomFieldParameters { get; set; }

        /// <summary>
        /// The TrimType getter always goes through this method, so a subclass can override it to
        /// compute its type. The setter bypasses it and writes _trimType directly, so a set value
        /// is not seen on reads when an override returns something else.
        /// </summary>
        protected virtual BaseObjectTypes getTrimType()
        {
            return _trimType;
        }

        [DataMember]
        public override BaseObjectTypes TrimType
        {
            get { return getTrimType(); }
            set { _trimType = value; }
        }
 
        BaseObjectTypes _trimType;

        public bool IsBatch()
        {
            return (Q != null);
        }

        // Some classes may wish to override this.
        public override bool Equals(object obj)
        {
            // Two objects match when the other is any ITrimObject with the same positive Uri and
            // the same TrimType, for example two Record instances that both have Uri 42. A Uri of
            // 0 or below falls back to base.Equals.
            if (obj is ITrimObject && Uri > 0L && (obj as ITrimObject).TrimType == TrimType && (obj as ITrimObject).Uri == Uri)
            {
                return true;

            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Combines Uri and TrimType using the constants 13 and 7, where 13*7 = 91. For a Uri of 5,
        /// whose long hash is 5, the result is (91 + 5) * 7 = 672 plus TrimType's hash. Objects
        /// that match by the Uri rule in Equals share both inputs, so they get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (unchecked (13 * 7) + Uri.GetHashCode()) * 7 + TrimType.GetHashCode();
        }
		#endregion

    }
}
