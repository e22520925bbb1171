/*
 * Maps a document record element for XmlSerializer: text, flags and counts bind directly, while
 * each date element binds as raw text in an AsText property paired with a computed DateTime?
 * property. The computed properties call ToNullableDateTime on every read, so loading the XML
 * never parses dates; a malformed date throws only when its typed property is read. Nothing is
 * cached, and changing an AsText value changes what its typed property returns next time.
 */
#region

using System;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("Document")]
    public class Document
    {
        /// <summary>
        /// Bound from an attribute on the root element rather than from a child element, so it sits
        /// alongside any namespace declarations on the tag.
        /// </summary>
        [XmlAttribute("DocumentId")]
        public string DocumentId { get; set; }

        /// <summary>
        /// Because this is bound as a string, empty or non-XML-format date text does not stop
        /// deserialization; read DateApproved for the parsed value.
        /// </summary>
        [XmlElement("DateApproved")]
        public string DateApprovedAsText { get; set; }

        /// <summary>
        /// XmlIgnore keeps this computed property out of the XML mapping, so serializing writes
        /// only the text form; it yields null when the text is null or empty.
        /// </summary>
        [XmlIgnore]
        public DateTime? DateApproved
        {
            get => ToNullableDateTime(DateApprovedAsText);
        }

        /// <summary>
        /// Nullable so that a missing element leaves null, which callers can tell apart from an
        /// explicit false.
        /// </summary>
        [XmlElement("AsBuiltRequired")]
        public bool? AsBuiltRequired { get; set; }

        /// <summary>
        /// The four attribute slots share one type and bind independently; any that are absent stay
        /// null.
        /// </summary>
        [XmlElement("Attribute1")]
        public AttributeTypeNames Attribute1 { get; set; }

        [XmlElement("Attribute2")]
        public AttributeTypeNames Attribute2 { get; set; }

        [XmlElement("Attribute3")]
        public AttributeTypeNames Attribute3 { get; set; }

        [XmlElement("Attribute4")]
        public AttributeTypeNames Attribute4 { get; set; }

        [XmlElement("Author")]
        public string Author { get; set; }

        [XmlElement("AuthorisedBy")]
        public string AuthorisedBy { get; set; }

        [XmlElement("Category")]
        public string Category { get; set; }

        [XmlElement("Check1")]
        public bool? Check1 { get; set; }

        [XmlElement("Check2")]
        public bool? Check2 { get; set; }

        [XmlElement("Comments")]
        public string Comments { get; set; }

        [XmlElement("Comments2")]
        public string Comments2 { get; set; }

        [XmlElement("Confidential")]
        public bool? Confidential { get; set; }

        [XmlElement("ContractDeliverable")]
        public bool? ContractDeliverable { get; set; }

        [XmlElement("ContractorDocumentNumber")]
        public string ContractorDocumentNumber { get; set; }

        [XmlElement("ContractorRevision")]
        public string ContractorRevision { get; set; }

        [XmlElement("Current")]
        public bool? Current { get; set; }

        /// <summary>
        /// Date1, Date2 and the other date pairs below follow the same text-plus-parser pattern as
        /// DateApproved.
        /// </summary>
        [XmlElement("Date1")]
        public string Date1AsText { get; set; }

        [XmlIgnore]
        public DateTime? Date1
        {
            get => ToNullableDateTime(Date1AsText);
        }

        [XmlElement("Date2")]
        public string Date2AsText { get; set; }

        [XmlIgnore]
        public DateTime? Date2
        {
            get => ToNullableDateTime(Date2AsText);
        }

        [XmlElement("DateCreated")]
        public string DateCreatedAsText { get; set; }

        [XmlIgnore]
        public DateTime? DateCreated
        {
            get => ToNullableDateTime(DateCreatedAsText);
        }

        [XmlElement("DateForReview")]
        public string DateForReviewAsText { get; set; }

        [XmlIgnore]
        public DateTime? DateForReview
        {
            get => ToNullableDateTime(DateForReviewAsText);
        }

        [XmlElement("DateModified")]
        public string DateModifiedAsText { get; set; }

        [XmlIgnore]
        public DateTime? DateModified
        {
            get => ToNullableDateTime(DateModifiedAsText);
        }

        [XmlElement("DateReviewed")]
        public string DateReviewedAsText { get; set; }

        [XmlIgnore]
        public DateTime? DateReviewed
        {
            get => ToNullableDateTime(DateReviewedAsText);
        }

        [XmlElement("Discipline")]
        public string Discipline { get; set; }

        [XmlElement("DocumentNumber")]
        public string DocumentNumber { get; set; }

        [XmlElement("DocumentStatus")]
        public string DocumentStatus { get; set; }

        [XmlElement("DocumentType")]
        public string DocumentType { get; set; }

        /// <summary>
        /// Bound as Int32, so a value above int.MaxValue or a non-numeric value makes
        /// deserialization fail rather than yielding null.
        /// </summary>
        [XmlElement("FileSize")]
        public int? FileSize { get; set; }

        [XmlElement("Filename")]
        public string Filename { get; set; }

        [XmlElement("FileType")]
        public string FileType { get; set; }

        [XmlElement("MarkupLastModifiedDate")]
        public string MarkupLastModifiedDateAsText { get; set; }

        [XmlIgnore]
        public DateTime? MarkupLastModifiedDate
        {
            get => ToNullableDateTime(MarkupLastModifiedDateAsText);
        }

        [XmlElement("NumberOfMarkups")]
        public int? NumberOfMarkups { get; set; }

        /// <summary>
        /// No range check is applied here, so values outside 0 to 100 pass through unchanged.
        /// </summary>
        [XmlElement("PercentComplete")]
        public int? PercentComplete { get; set; }

        [XmlElement("PrintSize")]
        public string PrintSize { get; set; }

        [XmlElement("ProjectField1")]
        public string ProjectField1 { get; set; }

        [XmlElement("ProjectField2")]
        public string ProjectField2 { get; set; }

        [XmlElement("ProjectField3")]
        public string ProjectField3 { get; set; }

        [XmlElement("Reference")]
        public string Reference { get; set; }

        [XmlElement("ReviewSource")]
        public string ReviewSource { get; set; }

        [XmlElement("ReviewStatus")]
        public string ReviewStatus { get; set; }

        [XmlElement("Revision")]
        public string Revision { get; set; }

        [XmlElement("RevisionDate")]
        public string RevisionDateAsText { get; set; }

        [XmlIgnore]
        public DateTime? RevisionDate
        {
            get => ToNullableDateTime(RevisionDateAsText);
        }

        [XmlElement("Scale")]
        public string Scale { get; set; }

        [XmlElement("TagNumber")]
        public string TagNumber { get; set; }

        [XmlElement("Title")]
        public string Title { get; set; }

        [XmlElement("ToClientDate")]
        public string ToClientDateAsText { get; set; }

        /// <summary>
        /// Parses ToClientDateAsText on each access, like the other computed dates.
        /// </summary>
        public DateTime? ToClientDate
        {
            get => ToNullableDateTime(ToClientDateAsText);
        }

        [XmlElement("Vdrcode")]
        public string Vdrcode { get; set; }

        [XmlElement("VendorDocumentNumber")]
        public string VendorDocumentNumber { get; set; }

        [XmlElement("VendorRevision")]
        public string VendorRevision { get; set; }

        /// <summary>
        /// Returns null for null or empty text; anything else goes to DateTime.Parse with the
        /// current culture, so whitespace-only or unrecognised text throws FormatException, and
        /// text with an offset or Z suffix is converted to local time.
        /// </summary>
        private static DateTime? ToNullableDateTime(string value)
        {
            return !string.IsNullOrEmpty(value) ? DateTime.Parse(value) : (DateTime?)null;
        }
    }
}
