namespace ImageGear.Formats.XMP.IPTC
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats.XMP;
    using ImageGear.Formats.XMP.EXIF;
    
    /// <summary>
    /// IPTC Core Schemas (IPTC4XMPCore) designed to meet the 2006 core 
    /// requirements of the photo and news industry. IPTC Core can include
    /// descriptions of the creator of a photo and contact details of persons,
    /// organisation, or services providing the photo.  It adds fields for
    /// the location where the photo was created, specific photo metadata
    /// such as age of person and capture mode and a choice of vocabularies
    /// for describing what the image is about.
    ///
    /// The schemas are as follows: <br>
    /// 1. Photo Info - this section is applicable to all images <br>
    /// 2. Scene Info - this section is applicable to news images <br>
    /// (items 3 through 8 are only applicable to "digital assets") <br>
    /// 3. Qualifier Info - lists scheme codes that are recognised by all schemes <br>
    /// 4. Intellectual Genre Info - codes that provide more information on
    ///                              the image type <br>
    /// 5. Subject Info (PRISM) - used to describe the precise nature of the
    ///                           subject of an image <br>
    /// 6. Subject Info (AFP) - used to describe the breadth and depth of
    ///                         the subject of an image <br>
    /// 7. Content Location - uses the ISO standard for countries to indicate
    ///                       what they image is about <br>
    /// 8. Rights Usage - usage rights for the specific image </summary>
    public class ImGearIPTC4XMPCoreMetadata : ImGearXMPFormatMetadata
    {
        /// <summary>
        /// These are assigned once in the static constructor. Decode, Encode and the contact-info
        /// helpers all locate the schema node by SCHEMAURL.
        /// </summary>
        private static string SCHEMAURL;
        private static string SCHEMANAME;

        static ImGearIPTC4XMPCoreMetadata() 
        {
            SCHEMAURL = "http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/";
            SCHEMANAME = "Iptc4xmpCore";
        }

        #region Constructors

        /// <summary>
        /// Wraps an existing schema node, which Decode caches in that node's TMP slot.
        /// </summary>
        internal ImGearIPTC4XMPCoreMetadata(ImGearMetadataTree node) : base(node) { }
        /// <summary>
        /// Initializes a new instance of the ImGearIPTC4XMPCoreMetadata class.
        /// </summary>
        public ImGearIPTC4XMPCoreMetadata() { }

        #endregion // Constructors

        #region Properties

        internal override string URL
        {
            get { return SCHEMAURL; }
        }

        internal override string Name
        {
            get { return SCHEMANAME; }
        }

        #endregion // Properties

        #region Extra Properties
        
        /// <summary>
        /// Returns the cached wrapper for the IPTC core node, creating it when the node's TMP slot
        /// is empty or holds another type. Returns null when the tree has no such node.
        /// </summary>
        internal static ImGearIPTC4XMPCoreMetadata Decode(ImGearMetadataTree tree) 
        {
            ImGearMetadataTree node = tree.Children.Find(ImGearIPTC4XMPCoreMetadata.SCHEMAURL);
            
            if (node != null) 
            {
                // An object of another type in TMP is replaced rather than cast, so the "as" below
                // never returns null.
                if ( node.TMP == null || !(node.TMP is ImGearIPTC4XMPCoreMetadata) )
                    node.TMP = new ImGearIPTC4XMPCoreMetadata(node);
                return (node.TMP as ImGearIPTC4XMPCoreMetadata);
            }
            // else
            return null;
        } // Decode

        /// <summary>
        /// Swaps in xmp's node for the existing IPTC core node. Null removes the schema from the
        /// tree. A node with the wrong name throws before the tree is touched.
        /// </summary>
        internal static void Encode(ImGearMetadataTree tree, ImGearIPTC4XMPCoreMetadata xmp)
        {
            if (xmp != null && xmp.Node.Name != ImGearIPTC4XMPCoreMetadata.SCHEMAURL)
                ImGearException.ThrowError(ImGearErrorCodes.InvalidData, "XMP Data has incorrect metadata node");
            
            // The old node is removed first, so at most one node per schema URL remains.
            tree.Children.Remove(ImGearIPTC4XMPCoreMetadata.SCHEMAURL);
            if (xmp != null)
                tree.Children.Add(xmp.Node);
        } // Encode

        /// <summary>
        /// ImGearXMPContactInfo shares this schema's namespace URL, so the structure prefix
        /// normally resolves to the same prefix as the schema. Returns null when no contact fields
        /// are stored.
        /// </summary>
        internal ImGearXMPContactInfo GetContactInfo(string propertyName)
        {
            string schemaPrefix = GetNamespacePrefix(ImGearIPTC4XMPCoreMetadata.SCHEMAURL);
            string structureURL = ImGearXMPContactInfo.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            if (structurePrefix == null)
                structurePrefix = ImGearXMPContactInfo.Name;

            ImGearNameValuePair[] props = GetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix);
            if (props != null)
                return new ImGearXMPContactInfo(props);
            else
                return null;
        }

        internal void SetContactInfo(string propertyName, ImGearXMPContactInfo value)
        {
            // A contact structure with every field null yields null from XMPArray, so it is stored
            // the same way as a null value.
            ImGearNameValuePair[] props = (value == null) ? null : value.XMPArray();
            string schemaPrefix = GetNamespacePrefix(ImGearIPTC4XMPCoreMetadata.SCHEMAURL);
            string structureURL = ImGearXMPContactInfo.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            if (structurePrefix == null)
                structurePrefix = ImGearXMPContactInfo.Name;

            SetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix, ImGearXMPContactInfo.URL, props);
        }

        #endregion // Extra Properties

        #region General IPTC Core Schema

        /// <summary> Name of the city of the location shown in the image. </summary>
        public ImGearXMPString City 
        {
            get {return GetStringProperty("City"); }
            set {SetStringProperty("City", value); }
        }

        /// <summary> Copyright notice for the image. </summary>
        public ImGearXMPLangAlt CopyrightNotice 
        {
            // This is a language-alternative value: one text per language, not a single string.
            get {return GetLangAltProperty("CopyrightNotice"); }
            set {SetLangAltProperty("CopyrightNotice", value); }
        }

        /// <summary> Full name of the country of the location shown in the image. </summary>
        public ImGearXMPString Country 
        {
            get {return GetStringProperty("Country"); }
            set {SetStringProperty("Country", value); }
        }

        /// <summary> Code of the country of the location shown in the image. </summary>
        public ImGearXMPString CountryCode 
        {
            get {return GetStringProperty("CountryCode"); }
            set {SetStringProperty("CountryCode", value); }
        }

        /// <summary> Names of the creators of the image. </summary>
        public ImGearXMPSeq<ImGearXMPString> Creator
        {
            // This is an ordered sequence, so the listing order of creators is kept.
            get {return this.PropertyAsOrderedArray("Creator"); }
            set {this.SetPropertyAsOrderedArray("Creator", value); }
        }

        /// <summary> Contact information of the creator of the image. </summary>
        public ImGearXMPContactInfo CreatorContactInfo
        {
            // Each read builds a new contact object. Assign it back to store any changes.
            get {return GetContactInfo("CreatorContactInfo"); }
            set {SetContactInfo("CreatorContactInfo", value); }
        }

        /// <summary> Job title of the creator of the image. </summary>
        public ImGearXMPString JobTitle
        {
            get {return GetStringProperty("JobTitle"); }
            set {SetStringProperty("JobTitle", value); }
        }

        /// <summary> Date the content of the image was created. </summary>
        public ImGearXMPDate DateCreated
        {
            get {return GetDateProperty("DateCreated"); }
            set {SetDateProperty("DateCreated", value); }
        }

        /// <summary> Textual description of the content of the image. </summary>
        public ImGearXMPLangAlt Description
        {
            get {return GetLangAltProperty("Description"); }
            set {SetLangAltProperty("Description", value); }
        }

        /// <summary> Name of the person who wrote the description. </summary>
        public ImGearXMPString DescriptionWriter
        {
            get {return GetStringProperty("DescriptionWriter"); }
            set {SetStringProperty("DescriptionWriter", value); }
        }

        /// <summary> Short summary of the content of the image. </summary>
        public ImGearXMPString HeadLine
        {
            // The stored property name is "Headline". Existing files are matched by that string,
            // not by the C# property name.
            get {return GetStringProperty("Headline"); }
            set {SetStringProperty("Headline", value); }
        }

        /// <summary> Special instructions on the use of the image. </summary>
        public ImGearXMPString Instructions
        {
            get {return GetStringProperty("Instructions"); }
            set {SetStringProperty("Instructions", value); }
        }

        /// <summary> Intellectual genre of the content of the image. </summary>
        public ImGearXMPString IntellectualGenre
        {
            get {return GetStringProperty("IntellectualGenre"); }
            set {SetStringProperty("IntellectualGenre", value); }
        }

        /// <summary> Identifier of the job the image belongs to. </summary>
        public ImGearXMPString JobID
        {
            get {return GetStringProperty("JobID"); }
            set {SetStringProperty("JobID", value); }
        }

        /// <summary> Keywords describing the content of the image. </summary>
        public ImGearXMPBag<ImGearXMPString> Keywords
        {
            // This is an unordered bag, so the order of the keywords is not kept.
            get {return this.PropertyAsUnorderedArray("Keywords"); }
            set {this.SetPropertyAsUnorderedArray("Keywords", value); }
        }

        /// <summary> Sublocation of the location shown in the image. </summary>
        public ImGearXMPString Location
        {
            get {return GetStringProperty("Location"); }
            set {SetStringProperty("Location", value); }
        }

        /// <summary> Provider of the image. </summary>
        public ImGearXMPString Provider
        {
            get {return GetStringProperty("Provider"); }
            set {SetStringProperty("Provider", value); }
        }

        /// <summary> Province or state of the location shown in the image. </summary>
        public ImGearXMPString ProvinceState
        {
            get {return GetStringProperty("ProvinceState"); }
            set {SetStringProperty("ProvinceState", value); }
        }

        /// <summary> Terms under which the image may be used. </summary>
        public ImGearXMPLangAlt RightsUsageTerms
        {
            get { return GetLangAltProperty("RightsUsageTerms"); }
            set { SetLangAltProperty("RightsUsageTerms", value); }
        }

        /// <summary> Scene codes describing the image. </summary>
        public ImGearXMPBag<ImGearXMPString> Scene2 
        {
            // Stored under the name "Scene2", which appears as is in the metadata.
            get {return this.PropertyAsUnorderedArray("Scene2"); }
            set {this.SetPropertyAsUnorderedArray("Scene2", value); }
        }

        /// <summary> Original owner of the content of the image. </summary>
        public ImGearXMPString Source
        {
            get {return GetStringProperty("Source"); }
            set {SetStringProperty("Source", value); }
        }

        /// <summary> Subject codes describing the content of the image. </summary>
        public ImGearXMPBag<ImGearXMPString> SubjectCode 
        {
            get {return this.PropertyAsUnorderedArray("SubjectCode"); }
            set {this.SetPropertyAsUnorderedArray("SubjectCode", value); }
        }

        /// <summary> Short name of the image. </summary>
        public ImGearXMPLangAlt Title
        {
            get {return GetLangAltProperty("Title"); }
            set {SetLangAltProperty("Title", value); }
        }

        #endregion // IPTC Core Schema
    } // class ImGearIPTC4XMPCoreMetadata
} // namespace
