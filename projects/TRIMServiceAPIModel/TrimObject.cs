/*
 * Abstract root of the service object model, holding what every object type shares: display
 * properties, action request slots, the Uri identity, a search request and dynamic fields. Display
 * properties read through setPropertyValue and store the result in their backing field. Action
 * slots such as CloseRecord are ordinary data members whose attributes mark them as main object
 * actions. Lookups by name check the Fields dictionary first and fall back to a declared property
 * only when no field matches, so a field entry hides a property of the same name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public abstract class TrimObject : PropertySet, IServiceRequest, ITrimObject
    {
		#region Properties

        /// <summary>
        /// Abstract so each subclass decides how the type is stored or derived; PropertyPrefix and
        /// SearchRequest both read it.
        /// </summary>
        public abstract BaseObjectTypes TrimType { get; set; }

        [DataMember(Name = "WebMenu")]
        public MenuPopup WebMenu
        {
            get { return _webMenu = setPropertyValue(_webMenu, "WebMenu"); }
            set { _webMenu = value; }
        }
        MenuPopup _webMenu;

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "CloseRecord", DataType = "", IsRequired = false, Verb = "POST", Description = "Use the CloseRecord function to close a container - leave the date blank if you want the close date to be 'now'. Because closing a record may require updating many contained records, this function commits the changes automatically.")]
        [MainActionRoute()]
        public CloseRecord CloseRecord { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "UploadFromO365", DataType = "", IsRequired = false, Verb = "POST", Description = "Fetch an item from O365 and add set it as the Document for this Record")]
        [MainActionRoute()]
        public UploadFromO365 UploadFromO365 { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "ReopenRecord", DataType = "", IsRequired = false, Verb = "POST", Description = "Use the ReopenRecord function to re-open a closed container. Because re-opening a record may require updating many contained records, this function commits the changes automatically.")]
        [MainActionRoute()]
        public ReopenRecord ReopenRecord { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "DeleteMainObject", DataType = "object", IsRequired = false, Verb = "POST", Description = "Delete an object.")]
        [MainActionRoute()]
        public DeleteMainObject DeleteMainObject { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "ArchiveTeamsConversation", DataType = "", IsRequired = false, Verb = "POST", Description = "Send the Conversation Id in MessageId and start and end message ids in ConversationId to archive a Teams one on one or group chat")]
        [MainActionRoute()]
        public ArchiveTeamsConversation ArchiveTeamsConversation { get; set; }

        [DataMember]
        [MainObjectActionProperty]
        [ApiMemberAttribute(Name = "ArchiveTeamsPost", DataType = "", IsRequired = false, Verb = "POST", Description = "Send the Team, channel and post Id to archive a Post and its replies.")]
        [MainActionRoute()]
        public ArchiveTeamsPost ArchiveTeamsPost { get; set; }

        [DataMember(Name = "Icon")]
        public TrimIcon Icon
        {
            get { return _icon = setPropertyValue(_icon, "Icon"); }
            set { _icon = value; }
        }
        TrimIcon _icon;

        [DataMember(Name = "DataEntryFormDefinition")]
        public DataEntryForm DataEntryFormDefinition
        {
            get { return _dataEntryFormDefinition = setPropertyValue(_dataEntryFormDefinition, "DataEntryFormDefinition"); }
            set { _dataEntryFormDefinition = value; }
        }
        DataEntryForm _dataEntryFormDefinition;

        [DataMember(Name = "NameString")]
        public string NameString
        {
            get { return _nameString = setPropertyValue(_nameString, "NameString"); }
            set { _nameString = value; }
        }
        string _nameString;

        [DataMember(Name = "ToolTip")]
        public string ToolTip
        {
            get { return _toolTip = setPropertyValue(_toolTip, "ToolTip"); }
            set { _toolTip = value; }
        }
        string _toolTip;

        [DataMember(Name = "URN")]
        public string URN
        {
            get { return _uRN = setPropertyValue(_uRN, "URN"); }
            set { _uRN = value; }
        }
        string _uRN;

        [DataMember(Name = "EnabledCommandIds")]
        public CommandIds[] EnabledCommandIds
        {
            get { return _enabledCommandIds = setPropertyValue(_enabledCommandIds, "EnabledCommandIds"); }
            set { _enabledCommandIds = value; }
        }
        CommandIds[] _enabledCommandIds;
		#endregion

		// this required because we may wish to derive the trim type from the class name
		protected TrimObject()
		{}

		/// <summary>
		/// Calls the overridden TrimType setter from the base constructor, before any subclass
		/// constructor body has run.
		/// </summary>
		public TrimObject(BaseObjectTypes trimType)
		{
            this.TrimType = trimType;
		}


        /// <summary>
        /// The prefix is the enum name of TrimType, so it changes whenever TrimType changes.
        /// </summary>
        [IgnoreDataMember]
        protected override string PropertyPrefix
        {
            get { 
                return this.TrimType.ToString(); 
            }
        }

        [DataMember]
		[ApiMemberAttribute(Name = "Uri", DataType = "integer", IsRequired = false)]
		public long Uri { get; set; }

		#region IMainObject Members

        [IgnoreDataMember]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TrimMainObjectSearch SearchRequest
        {
            // Created on first read with the TrimType current at that moment; later changes to
            // TrimType do not update a request that already exists. Setting it to null makes the
            // next read build a fresh one.
            get
            {
                if (_searchRequest == null)
                {
                    _searchRequest = new TrimMainObjectSearch{ TrimType = this.TrimType };
                }


                return _searchRequest;
            }
            set { _searchRequest = value; }
        }
        TrimMainObjectSearch _searchRequest;


        [DataMember(Name = "ActionsToCall")]
        [ApiMemberAttribute(ExcludeInSchema = true, Verb = "NONE")]
        public List<IMainObjectActionRequest> ActionsToCall { get; set; }

        [DataMember(Name = "Validate")]
        public bool? Validate { get; set; }

        /// <summary>
        /// A null Validate counts as false, so this returns true only when Validate was explicitly
        /// set to true.
        /// </summary>
        public bool IsForValidation()
        {
            if (Validate != null) 
            {
                return Validate.Value;
            }
            return false;
        }

        [DataMember]
        [ApiMemberAttribute(ExcludeInSchema = true, DataType = "object", Verb = "NONE")]
        public FieldDictionary Fields { get; set; }

        [DataMember]
        [ApiMemberAttribute(Name ="AdditionalFields", Verb = "POST", IsRequired =false, DataType = "object", Description = "Use this to post additional fields, all values must be posted as strings.")]
        public Dictionary<string, string> AdditionalFields { get; set; }

        [DataMember]
        public TrimStringProperty Url { get; set; }


        /// <summary>
        /// When Fields holds the id, the field's actual value comes from extractActualValue;
        /// otherwise GetPropertyValue resolves the id as a property. A null Fields dictionary just
        /// skips the field lookup.
        /// </summary>
        public object GetPropertyOrFieldValue(string id)
        {
            if (Fields != null && Fields.ContainsKey(id))
            {
                return extractActualValue(Fields[id], null);
            }
            return GetPropertyValue(id);
        }

        /// <summary>
        /// Uses the same lookup order as GetPropertyOrFieldValue but returns text. A matching field
        /// gives its StringValue, and an id that matches neither a field nor a property gives an
        /// empty string rather than null.
        /// </summary>
        public string GetPropertyOrFieldString(string id)
        {
            if (Fields != null && Fields.ContainsKey(id))
            {
                return Fields[id].StringValue;
            }

            // getProp finds the declared property by name through reflection; null means there is
            // no such property.
            PropertyInfo pi = getProp(id);
            if (pi != null) 
            {
                object obj = pi.GetValue(this, null);
                // Trim property wrappers supply their own StringValue rather than relying on
                // formatting of the wrapper object.
                if (obj is ITrimProperty)
                {
                    return (obj as ITrimProperty).StringValue;
                }
                else if (pi.PropertyType == typeof(long))
                {
                    // A long value such as a Uri of 42 becomes "42".
                    return Convert.ToString(obj);
                }
                else {
                    // String.Format turns a null argument into an empty string, so an unset
                    // property also returns "".
                    return String.Format("{0}", obj);
                }
            }
            return "";
        }

        /// <summary>
        /// Delegates to Extensions.GetFieldValue, passing this object together with its
        /// _propertyInjector.
        /// </summary>
        public ITrimProperty GetFieldValue(string fieldName)
        {
            return Extensions.GetFieldValue(this, fieldName, this._propertyInjector);
        }
		#endregion

    }
}
