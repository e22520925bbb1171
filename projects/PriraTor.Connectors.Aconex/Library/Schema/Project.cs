/*
 * Maps a project element: visibility and status as attributes, address and descriptive details as
 * child elements, plus a list of responsibilities. Unlike Document, its dates stay plain strings
 * with no parsed form, so callers must convert them themselves.
 */
#region

using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot(nameof(Project))]
    [DebuggerDisplay("Id={" + nameof(ProjectId) + "}; Name={" + nameof(ProjectName) + "};")]
    public class Project
    {

        /// <summary>
        /// XmlSerializer accepts only true, false, 1 or 0 for bool attributes; any other text fails
        /// deserialization, and a missing attribute leaves false.
        /// </summary>
        [XmlAttribute("Hidden")]
        public bool Hidden { get; set; }

        [XmlAttribute("DisconnectionStatus")]
        public string DisconnectionStatus { get; set; }

        [XmlAttribute("Active")]
        public bool Active { get; set; }

        /// <summary>
        /// Kept as unparsed text; StartDateString and StopDateString below are handled the same
        /// way.
        /// </summary>
        [XmlElement("CreationDate")]
        public string CreationDateString { get; set; }

        [XmlElement("DeliveryAddressLine")]
        public string DeliveryAddressLine { get; set; }

        [XmlElement("DeliveryCity")]
        public string DeliveryCity { get; set; }

        [XmlElement("DeliveryCountry")]
        public string DeliveryCountry { get; set; }

        [XmlElement("DeliveryPostcode")]
        public string DeliveryPostcode { get; set; }

        [XmlElement("DeliveryState")]
        public string DeliveryState { get; set; }

        [XmlElement("FaxNumber")]
        public string FaxNumber { get; set; }

        [XmlElement("LogoPath")]
        public string LogoPath { get; set; }

        [XmlElement("ProjectOwnerOrganizationId")]
        public string ProjectOwnerOrganizationId { get; set; }

        [XmlElement("PostalAddressLine")]
        public string PostalAddressLine { get; set; }

        [XmlElement("PostalCity")]
        public string PostalCity { get; set; }

        [XmlElement("PostalCountry")]
        public string PostalCountry { get; set; }

        [XmlElement("PostalPostCode")]
        public string PostalPostCode { get; set; }

        [XmlElement("PostalState")]
        public string PostalState { get; set; }

        [XmlElement("ProjectAddressLine")]
        public string ProjectAddressLine { get; set; }

        [XmlElement("ProjectCity")]
        public string ProjectCity { get; set; }

        [XmlElement("ProjectCountry")]
        public string ProjectCountry { get; set; }

        [XmlElement("ProjectDescription")]
        public string ProjectDescription { get; set; }

        /// <summary>
        /// The element name comes from nameof, so renaming this property or ProjectName also
        /// changes the XML name it binds to.
        /// </summary>
        [XmlElement(nameof(ProjectId))]
        public string ProjectId { get; set; }

        [XmlElement(nameof(ProjectName))]
        public string ProjectName { get; set; }

        [XmlElement("ProjectPostcode")]
        public string ProjectPostcode { get; set; }

        [XmlElement("ProjectShortName")]
        public string ProjectShortName { get; set; }

        [XmlElement("ProjectState")]
        public string ProjectState { get; set; }

        [XmlElement("ProjectType")]
        public string ProjectType { get; set; }

        [XmlElement("ProjectValue")]
        public string ProjectValue { get; set; }

        /// <summary>
        /// Each ProjectResponsibility element sits inside a ProjectResponsibilities wrapper; the
        /// list can stay null when the wrapper is absent.
        /// </summary>
        [XmlArray("ProjectResponsibilities")]
        [XmlArrayItem("ProjectResponsibility", typeof(ProjectResponsibility))]
        public List<ProjectResponsibility> ProjectResponsibilities { get; set; }

        [XmlElement("StartDate")]
        public string StartDateString { get; set; }

        [XmlElement("StopDate")]
        public string StopDateString { get; set; }
    }
}
