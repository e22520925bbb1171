/*
 * Declares the request type posted to /HtmlLayout, a TrimMainObject subclass whose response type
 * is HtmlLayoutsResponse and which implements INewCopy. Its four layout properties each pass their
 * backing field and a PropertyIds key to setPropertyValue and store the result, while their
 * setters assign directly. NewType, the INewCopy member, is a plain nullable auto-property outside
 * that pattern, and its documented values are Default and Copy.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Request for Updating existing HtmlLayout objects.
    /// </summary>
    [Route("/HtmlLayout", "POST")]
    [Api("Update a HtmlLayout object.",
        BodyParameter = 0
        )]
    [DataContract]
    public class HtmlLayout : TrimMainObject, IReturn<HtmlLayoutsResponse>, INewCopy
    {
        /// <summary>
        /// Gets the base type dynamically, allows it to be derived.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Reports HtmlLayout as the object type. A subclass can override this again.
            return BaseObjectTypes.HtmlLayout;
        }

        #region INewCopy
        /// <summary>
        /// Defines the NewType property, a memeber of INewCopy
        /// </summary>
        [DataMember(Name = "HtmlLayoutNewType")]
		[ApiAllowableValues(Name = "HtmlLayoutNewType", Values = new string[] { "Default", "Copy" })]
        [ApiMember(Name = "HtmlLayoutNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType { get; set; }
        #endregion

        #region Fields

        /// <summary>
        /// Extension and Template are optional strings. Only ForType and Name are marked required.
        /// </summary>
        private TrimStringProperty _extension;
        /// <summary>
        /// Defines the Extension property.
        /// </summary>
        [DataMember(Name = "HtmlLayoutExtension")]
        [ApiMember(Name = "HtmlLayoutExtension", DataType = "string", IsRequired = false)]
        public TrimStringProperty Extension
        {
            get { _extension = setPropertyValue(_extension, PropertyIds.HtmlLayoutExtension); return _extension; }
            set { _extension = value; }
        }


        /// <summary>
        /// ForType stores a value from BaseObjectTypes, the same enum that getTrimType returns. Its
        /// allowable values are drawn from that enum and it is documented as a string.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _forType;
        /// <summary>
        /// Defines the ForType property.
        /// </summary>
        [DataMember(Name = "HtmlLayoutForType")]
        [ApiAllowableValues("HtmlLayoutForType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "HtmlLayoutForType", DataType = "string", IsRequired = true)]
        public TrimProperty<BaseObjectTypes> ForType
        {
            get { _forType = setPropertyValue(_forType, PropertyIds.HtmlLayoutForType); return _forType; }
            set { _forType = value; }
        }


        private TrimStringProperty _name;
        /// <summary>
        /// Defines the Name property.
        /// </summary>
        [DataMember(Name = "HtmlLayoutName")]
        [ApiMember(Name = "HtmlLayoutName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get { _name = setPropertyValue(_name, PropertyIds.HtmlLayoutName); return _name; }
            set { _name = value; }
        }


        private TrimStringProperty _template;
        /// <summary>
        /// Defines the Template property.
        /// </summary>
        [DataMember(Name = "HtmlLayoutTemplate")]
        [ApiMember(Name = "HtmlLayoutTemplate", DataType = "string", IsRequired = false)]
        public TrimStringProperty Template
        {
            // Like the other getters, this one can replace _template with the object
            // setPropertyValue returns before handing it back.
            get { _template = setPropertyValue(_template, PropertyIds.HtmlLayoutTemplate); return _template; }
            set { _template = value; }
        }


        #endregion
    }
}
