/*
 * Three XMP structure types, a resource reference, a resource event and a version, hold optional
 * typed fields that are filled from an array of name/value attributes and turned back into such an
 * array. Parsing walks the array and dispatches on each attribute name with a switch, skipping
 * names it does not know and letting a later duplicate overwrite an earlier one. Serializing emits
 * one attribute per non-null field in a fixed order and returns null instead of an empty array
 * when nothing is set. A null field therefore means "absent" on both sides of the round trip. The
 * version structure holds a resource event in one of its fields and writes it out as a single
 * attribute.
 */
namespace ImageGear.Formats.XMP.MediaManagement 
{
    using System;
    using System.Collections.Generic;
    using ImageGear.Formats;
    using ImageGear.Core;

    #region Complex values (structures)

    #region Resource reference

    /// <summary>
    /// XMP Structure wich describes a reference to a resource.
    /// </summary>
    public class ImGearXMPResourceReference : ImGearXMPStructure
    {
        #region Public Members

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ImGearXMPResourceReference()
        {
        }

        
        /// <summary>
        /// Creaes instance of XMP Resource Reference from given attributes [FOR INTERNAL USE]
        /// </summary>
        /// <param name="attributes">Attributes which desrcibes the structure.</param>
        internal ImGearXMPResourceReference(XMPAttribute[] attributes)
        {
            // The attributes array must not be null, because its Length is read directly. Names
            // are matched exactly and case-sensitively, and anything outside the nine listed names
            // is ignored. If a name is repeated, the last value is kept: for [documentID="a",
            // documentID="b"], DocumentID ends up holding "b".
            for (int i=0; i<attributes.Length; i++)
            {
                switch (attributes[i].Name)
                {
                    case "documentID":
                        // Each case wraps the raw text in a new ImGearXMPString. A field whose
                        // name never appears stays null, and GetValue treats that as absent.
                        documentID = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "instanceID":
                        instanceID = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "manager":
                        manager = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "managerVariant":
                        managerVariant = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "manageTo":
                        manageTo = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "manageUI":
                        manageUI = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "renditionClass":
                        renditionClass = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "renditionParams":
                        renditionParams = new ImGearXMPString(attributes[i].Value);
                        break;
                    case "versionID":
                        versionID = new ImGearXMPString(attributes[i].Value);
                        break;
                }
            }
        } // ImGearXMPResourceReference(XMPAttribute[] attributes)

        /// <summary>ID of the containing namespace [INTERNAL USE].</summary>
        internal const string namespaceURI="http://ns.adobe.com/xap/1.0/sType/ResourceRef#";

        /// <summary>Prefix of the containing namespace [INTERNAL USE].</summary>
        internal const string prefix="stRef";

        /// <summary>
        /// Id of the containing document.
        /// </summary>
        public ImGearXMPString InstanceID
        {
            get{return this.instanceID;}
            set{this.instanceID = value;}
        }

        /// <summary>
        /// ID of the resource doc of which the resource referenced
        /// </summary>
        public ImGearXMPString DocumentID
        {
            get{return this.documentID;}
            set{this.documentID = value;}
        }

        /// <summary>
        /// ID of the specific version the resource referenced
        /// </summary>
        public ImGearXMPString VersionID
        {
            get{return this.versionID;}
            set{this.versionID = value;}
        }

        /// <summary>
        /// Rendition class of the resource
        /// </summary>
        public ImGearXMPString RenditionClass
        {
            get{return this.renditionClass;}
            set{this.renditionClass = value;}
        }

        /// <summary>
        /// Further rendition specifications
        /// </summary>
        public ImGearXMPString RenditionParams
        {
            get{return this.renditionParams;}
            set{this.renditionParams = value;}
        }

        /// <summary>
        /// Manager
        /// </summary>
        public ImGearXMPString Manager
        {
            get{return this.manager;}
            set{this.manager = value;}
        }

        /// <summary>
        /// Manager variant
        /// </summary>
        public ImGearXMPString ManagerVariant
        {
            get{return this.managerVariant;}
            set{this.managerVariant = value;}
        }

        /// <summary>
        /// Manage to
        /// </summary>
        public ImGearXMPString ManageTo
        {
            get{return this.manageTo;}
            set{this.manageTo = value;}
        }

        /// <summary>
        /// Manage UI
        /// </summary>
        public ImGearXMPString ManageUI
        {
            get{return this.manageUI;}
            set{this.manageUI = value;}
        }

        #endregion

        #region Privates

        /// <summary>
        /// These nine fields all start as null. A field stays null until the constructor or a
        /// property setter fills it, and GetValue skips every null field.
        /// </summary>
        private ImGearXMPString instanceID;
        private ImGearXMPString documentID;
        private ImGearXMPString versionID;
        private ImGearXMPString renditionClass;
        private ImGearXMPString renditionParams;
        private ImGearXMPString manager;
        private ImGearXMPString managerVariant;
        private ImGearXMPString manageTo;
        private ImGearXMPString manageUI;

        /// <summary>
        /// This override leaves every field unchanged, so a plain string value has no effect on
        /// this structure.
        /// </summary>
        internal override void SetValue(string value)
        {
        }

        internal override void SetValue(XMPAttribute[] attributes)
        {
        } // SetValue(XMPAttribute[] attributes)

        /// <summary>
        /// The output order is fixed: instanceID, documentID, versionID, the rendition pair, and
        /// then the four manager fields. Only fields that are set produce an attribute. For
        /// example, with just Manager and InstanceID set, the result is [instanceID, manager].
        /// </summary>
        internal override XMPAttribute[] GetValue()
        {
            List<XMPAttribute> resultList = new List<XMPAttribute>();
            // This writes the wrapped Value as stored. The other two structures in this document
            // call ToString on their values instead.
            if (instanceID!=null) resultList.Add(new XMPAttribute("instanceID", instanceID.Value));
            if (documentID!=null) resultList.Add(new XMPAttribute("documentID", documentID.Value));
            if (versionID!=null) resultList.Add(new XMPAttribute("versionID", versionID.Value));
            if (renditionClass!=null) resultList.Add(new XMPAttribute("renditionClass", renditionClass.Value));
            if (renditionParams!=null) resultList.Add(new XMPAttribute("renditionParams", renditionParams.Value));
            if (manager!=null) resultList.Add(new XMPAttribute("manager", manager.Value));
            if (managerVariant!=null) resultList.Add(new XMPAttribute("managerVariant", managerVariant.Value));
            if (manageTo!=null) resultList.Add(new XMPAttribute("manageTo", manageTo.Value));
            if (manageUI!=null) resultList.Add(new XMPAttribute("manageUI", manageUI.Value));

            // When no field is set, this returns null rather than a zero-length array, so callers
            // must handle null as "no content".
            if (resultList.Count>0)
                return resultList.ToArray();
            else return null;
        } // GetValue()

        #endregion
    }

    #endregion

    #region Resource event

    /// <summary>
    /// XMP Structure wich describes an event concerning the processing of a resource.
    /// </summary>
    public class ImGearXMPResourceEvent : ImGearXMPStructure
    {
        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        public ImGearXMPResourceEvent()
        {
        }

        /// <summary>
        /// Constructor [ FOR INTERNAL USE ]
        /// </summary>
        /// <param name="attributes">Attributes of XMP property</param>
        internal ImGearXMPResourceEvent(XMPAttribute[] attributes)
        {
            // The constructor hands the work to SetValue, so the same name-dispatch parsing serves
            // both construction and later updates.
            SetValue(attributes);
        }

        /// <summary>ID of the containing namespace [INTERNAL USE].</summary>
        internal const string namespaceURI="http://ns.adobe.com/xap/1.0/sType/ResourceEvent#";

        /// <summary>Prefix of the containing namespace [INTERNAL USE].</summary>
        internal const string prefix="stEvt";

        /// <summary>
        /// Action performed by the event
        /// </summary>
        public ImGearXMPString Action
        {
            get{return this.action;}
            set{this.action = value;}
        }

        /// <summary>
        /// Applying instance id
        /// </summary>
        public ImGearXMPString InstanceID
        {
            get{return this.instanceID;}
            set{this.instanceID = value;}
        }

        /// <summary>
        /// Parameters of the event
        /// </summary>
        public ImGearXMPString Parameters
        {
            get{return this.parameters;}
            set{this.parameters = value;}
        }

        /// <summary>
        /// Used software
        /// </summary>
        public ImGearXMPString SoftwareAgent
        {
            get{return this.softwareAgent;}
            set{this.softwareAgent = value;}
        }

        /// <summary>
        /// Timestamp when action happened
        /// </summary>
        public ImGearXMPDate When
        {
            get{return this.when;}
            set{this.when = value;}
        }

        #endregion

        #region Privates

        /// <summary>
        /// All five fields start as null, and null means the event attribute is absent from
        /// GetValue's output.
        /// </summary>
        private ImGearXMPString action;
        private ImGearXMPString instanceID;
        private ImGearXMPString parameters;
        private ImGearXMPString softwareAgent;
        private ImGearXMPDate when;

        /// <summary>
        /// This override leaves every field unchanged, so a plain string value has no effect on the
        /// event.
        /// </summary>
        internal override void SetValue(string value)
        {
        }

        /// <summary>
        /// Each value is built through a FromString factory: "when" goes through ImGearXMPDate and
        /// the other four names go through ImGearXMPString. Unknown names are skipped. Calls
        /// overlay one another: a field not named in a later array keeps its earlier value, while a
        /// repeated name takes the last value given.
        /// </summary>
        internal override void SetValue(XMPAttribute[] attributes)
        {
            for (int i=0; i<attributes.Length; i++)
            {
                switch (attributes[i].Name)
                {
                    case "action":
                        action = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "instanceID":
                        instanceID = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "parameters":
                        parameters = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "softwareAgent":
                        softwareAgent = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "when":
                        when = ImGearXMPDate.FromString(attributes[i].Value);
                        break;
                }
            }
        } // SetValue(XMPAttribute[] attributes)

        /// <summary>
        /// The order is fixed: action, instanceID, parameters, softwareAgent, when. The string
        /// fields are written from Value.ToString(), while the date is written through the date
        /// object's own ToString, so its text form follows ImGearXMPDate's formatting.
        /// </summary>
        internal override XMPAttribute[] GetValue()
        {
            List<XMPAttribute> resultList = new List<XMPAttribute>();
            if (action!=null) resultList.Add(new XMPAttribute("action", action.Value.ToString()));
            if (instanceID!=null) resultList.Add(new XMPAttribute("instanceID", instanceID.Value.ToString()));
            if (parameters!=null) resultList.Add(new XMPAttribute("parameters", parameters.Value.ToString()));
            if (softwareAgent!=null) resultList.Add(new XMPAttribute("softwareAgent", softwareAgent.Value.ToString()));
            if (when!=null) resultList.Add(new XMPAttribute("when", when.ToString()));

            // When no field is set, this returns null rather than an empty array.
            if (resultList.Count>0)
                return resultList.ToArray();
            else return null;
        } // GetValue()

        internal static ImGearXMPResourceEvent FromString(string value)
        {
            // can't convert string to ResourceEvent.
            return null;
        } // FromString(string value)
        #endregion
    }

    #endregion

    #region Version

    /// <summary>
    /// XMP Structure wich describes the version of a saved document.
    /// </summary>
    public class ImGearXMPVersion : ImGearXMPStructure
    {
        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        public ImGearXMPVersion()
        {
        }

        /// <summary>
        /// Constructor [ FOR INTERNAL USE ]
        /// </summary>
                /// <param name="attributes">Attributes of XMP property</param>
        internal ImGearXMPVersion(XMPAttribute[] attributes)
        : base(attributes)
        {
        }

        /// <summary>ID of the containing namespace [INTERNAL USE].</summary>
        internal const string namespaceURI="http://ns.adobe.com/xap/1.0/sType/Version#";

        /// <summary>Prefix of the containing namespace [INTERNAL USE].</summary>
        internal const string prefix="stVer";

        /// <summary>
        /// Comments on the version
        /// </summary>
        public ImGearXMPString Comments
        {
            get{return this.comments;}
            set{this.comments = value;}
        }

        /// <summary>
        /// Event of the version
        /// </summary>
        public ImGearXMPResourceEvent Event
        {
            get{return this.event_;}
            set{this.event_ = value;}
        }

        /// <summary>
        /// Modification timestamp
        /// </summary>
        public ImGearXMPDate ModifyDate
        {
            get{return this.modifyDate;}
            set{this.modifyDate = value;}
        }

        /// <summary>
        /// Who modified document
        /// </summary>
        public ImGearXMPString Modifier
        {
            get{return this.modifier;}
            set{this.modifier = value;}
        }

        /// <summary>
        /// Version
        /// </summary>
        public ImGearXMPString Version
        {
            get{return this.version;}
            set{this.version = value;}
        }

        #endregion

        #region Privates

        /// <summary>
        /// Each field stays null until SetValue or a property setter assigns it, and null fields
        /// are left out of GetValue's output.
        /// </summary>
        private ImGearXMPString comments;
        /// <summary>
        /// The field is named with a trailing underscore because "event" is a C# keyword. The XMP
        /// attribute name used in SetValue and GetValue is still "event".
        /// </summary>
        private ImGearXMPResourceEvent event_;
        private ImGearXMPDate modifyDate;
        private ImGearXMPString modifier;
        private ImGearXMPString version;

        /// <summary>
        /// This override leaves every field unchanged, so a plain string value has no effect on the
        /// version.
        /// </summary>
        internal override void SetValue(string value)
        {
        }

        /// <summary>
        /// Dispatch works by attribute name: modifyDate is parsed as a date, event goes through the
        /// resource event's FromString, and the other three names become strings. Unknown names are
        /// skipped, and for a repeated name the last value wins.
        /// </summary>
        internal override void SetValue(XMPAttribute[] attributes)
        {
            for (int i=0; i<attributes.Length; i++)
            {
                switch (attributes[i].Name)
                {
                    case "comments":
                        comments = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "event":
                        event_ = ImGearXMPResourceEvent.FromString(attributes[i].Value);
                        break;
                    case "modifyDate":
                        modifyDate = ImGearXMPDate.FromString(attributes[i].Value);
                        break;
                    case "modifier":
                        modifier = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                    case "version":
                        version = ImGearXMPString.FromString(attributes[i].Value);
                        break;
                }
            }
        } // SetValue(XMPAttribute[] attributes)

        /// <summary>
        /// The order is fixed: comments, event, modifyDate, modifier, version. For example, with
        /// only Version and Comments set, the result is [comments, version].
        /// </summary>
        internal override XMPAttribute[] GetValue()
        {
            List<XMPAttribute> resultList = new List<XMPAttribute>();
            if (comments!=null) resultList.Add(new XMPAttribute("comments", comments.Value.ToString()));
            // The nested event is flattened into one attribute through its ToString text, rather
            // than being expanded into the attribute list its own GetValue would produce.
            if (event_!=null) resultList.Add(new XMPAttribute("event", event_.ToString()));
            if (modifyDate!=null) resultList.Add(new XMPAttribute("modifyDate", modifyDate.ToString()));
            if (modifier!=null) resultList.Add(new XMPAttribute("modifier", modifier.Value.ToString()));
            if (version!=null) resultList.Add(new XMPAttribute("version", version.Value.ToString()));

            // When no field is set, this returns null rather than an empty array, in the same way
            // as the other two structures.
            if (resultList.Count>0)
                return resultList.ToArray();
            else return null;
        } // GetValue()

        #endregion
    }

    #endregion

    #endregion

}
