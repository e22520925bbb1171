namespace ImageGear.Formats.XMP.Photoshop
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats;

    /// <summary><b>ImGearPhotoshopXMPMetadata</b> class implements the information saved in photographs properties 
    /// according to Adobe Photoshop (photoshop) Standard.</summary>
    /// <remarks>
    /// <para>
    /// <b>ImGearPhotoshopXMPMetadata</b> class contains a group of values stored in the internal properties accordingly to XMP Adobe Photoshop (photoshop) Schema.
    /// These values can be accessed by name identifiers which correspond to the tag names 
    /// in the XMP Adobe Photoshop (photoshop) standard specification, with references to an appropriate namespaces to avoid ambiguity.</para>
    /// </remarks>
    /// <seealso cref="ImGearMetadataDirectoryBase"/>  
    public class ImGearPhotoshopXMPMetadata : ImGearXMPFormatMetadata
    {
        #region Constructors
        /// <summary>
        /// Creates metadata object over the given metadata tree [FOR INTERNAL USE].
        /// </summary>
        /// <param name="metadataTree">Metadata tree which holds the values.</param>
        internal ImGearPhotoshopXMPMetadata(ImGearMetadataTree metadataTree) : base(metadataTree) {
        } // ctor(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <include file='Formats\XMP.xml' path='docs/class[@name="ImGearPhotoshopXMPMetadata"]/ImGearXMPFormatMetadata/ctor[@name="i"]/*' />
        public ImGearPhotoshopXMPMetadata() : base() {
        } // ctor()
        #endregion

        #region Internal Members
        /// <summary><para>Name of the directory which contains tags stored in the IFD tree.</para></summary>
        private static string GROUP_NAME = "Photoshop";
        /// <summary><para>Default schema namespace.</para></summary>
        private static string SCHEMA_NS = "http://ns.adobe.com/photoshop/1.0/";
        /// <summary>
        /// Group name under which the Photoshop node is stored and found among the tree's children.
        /// </summary>
        internal override string Name
        {
            get { return GROUP_NAME; }
        }
        internal override string Namespace
        {
            // Namespace URI under which the Photoshop properties are written.
            get { return SCHEMA_NS; }
        }

        /// <summary>
        /// Extracts specific metadata directory from specified metadata tree.
        /// </summary>
        /// <param name="metadataTree">Metadata tree which contains specified metadata.</param>
        /// <returns>Got ImGearPhotoshopXMPMetadata directory.</returns>
        internal static ImGearPhotoshopXMPMetadata GetXMPMetadata(ImGearMetadataTree metadataTree)
        {
            // Only a direct child named "Photoshop" is looked up; if it is absent, null is
            // returned.
            ImGearMetadataTree node = metadataTree.Children.Find(GROUP_NAME);
            if (node != null)
            {
                // The wrapper is cached on the node's Tag, so every caller shares one instance per
                // node.
                if ((node.Tag == null) || (!(node.Tag is ImGearPhotoshopXMPMetadata)))
                {
                    node.Tag = new ImGearPhotoshopXMPMetadata(node);
                }
                return node.Tag as ImGearPhotoshopXMPMetadata;
            }
            return null;
        } // GetXMPMetadata(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Set XMP metadata into provided metadata tree.
        /// </summary>
        /// <param name="metadataTree">Tree where metadata should be stored.</param>
        /// <param name="xmpPhotoshopMetadata">XMP metadata to store.</param>
        internal static void SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearPhotoshopXMPMetadata xmpPhotoshopMetadata)
        {
            // A node with a different name is rejected before the old group is removed, so an
            // invalid call changes nothing.
            if (xmpPhotoshopMetadata != null && xmpPhotoshopMetadata.MetadataNode.Name != GROUP_NAME)
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALIDARG, "metadata.Name != GROUP_NAME");
            // delete all old tags for this format
            metadataTree.Children.Remove(GROUP_NAME);
            // add new tags
            if (xmpPhotoshopMetadata != null)
            {
                // After the removal, at most one "Photoshop" node remains; null means the group is
                // deleted.
                metadataTree.Children.Add(xmpPhotoshopMetadata.MetadataNode);
            }
        } // SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearPhotoshopXMPMetadata xmpPhotoshopMetadata)
        #endregion

        #region Metadata interface

        /// <summary>
        /// Simple text properties are read and written as XMP strings under the key named by each
        /// constant.
        /// </summary>
        public ImGearXMPString AuthorsPosition
        {
            get
            {
                return GetXMPString(PN_AUTHORSPOSITION);
            }
            set
            {
                SetXMPString(PN_AUTHORSPOSITION, value);
            }
        }
        private const string PN_AUTHORSPOSITION = "AuthorsPosition";

        public ImGearXMPString CaptionWriter
        {
            get
            {
                return GetXMPString(PN_CAPTIONWRITER);
            }
            set
            {
                SetXMPString(PN_CAPTIONWRITER, value);
            }
        }
        private const string PN_CAPTIONWRITER = "CaptionWriter";

        public ImGearXMPString Category
        {
            get
            {
                return GetXMPString(PN_CATEGORY);
            }
            set
            {
                SetXMPString(PN_CATEGORY, value);
            }
        }
        private const string PN_CATEGORY = "Category";

        public ImGearXMPString City
        {
            get
            {
                return GetXMPString(PN_CITY);
            }
            set
            {
                SetXMPString(PN_CITY, value);
            }
        }
        private const string PN_CITY = "City";

        public ImGearXMPString Country
        {
            get
            {
                return GetXMPString(PN_COUNTRY);
            }
            set
            {
                SetXMPString(PN_COUNTRY, value);
            }
        }
        private const string PN_COUNTRY = "Country";

        public ImGearXMPString Credit
        {
            get
            {
                return GetXMPString(PN_CREDIT);
            }
            set
            {
                SetXMPString(PN_CREDIT, value);
            }
        }
        private const string PN_CREDIT = "Credit";

        /// <summary>
        /// The creation date goes through the date conversion, not the string accessors.
        /// </summary>
        public ImGearXMPDate DateCreated
        {
            get
            {
                return GetDate(PN_DATECREATED);
            }
            set
            {
                SetDate(PN_DATECREATED, value);
            }
        }
        private const string PN_DATECREATED = "DateCreated";

        public ImGearXMPString Headline
        {
            get
            {
                return GetXMPString(PN_HEADLINE);
            }
            set
            {
                SetXMPString(PN_HEADLINE, value);
            }
        }
        private const string PN_HEADLINE = "Headline";

        public ImGearXMPString Instructions
        {
            get
            {
                return GetXMPString(PN_INSTRUCTIONS);
            }
            set
            {
                SetXMPString(PN_INSTRUCTIONS, value);
            }
        }
        private const string PN_INSTRUCTIONS = "Instructions";

        public ImGearXMPString Source
        {
            get
            {
                return GetXMPString(PN_SOURCE);
            }
            set
            {
                SetXMPString(PN_SOURCE, value);
            }
        }
        private const string PN_SOURCE = "Source";

        public ImGearXMPString State
        {
            get
            {
                return GetXMPString(PN_STATE);
            }
            set
            {
                SetXMPString(PN_STATE, value);
            }
        }
        private const string PN_STATE = "State";

        /// <summary>
        /// Supplemental categories form an unordered bag, so element order is not guaranteed to be
        /// kept.
        /// </summary>
        public ImGearXMPBag<ImGearXMPString> SupplementalCategories
        {
            get
            {
                return GetStringBag(PN_SUPPLEMENTALCATEGORIES);
            }
            set
            {
                SetStringBag(PN_SUPPLEMENTALCATEGORIES, value);
            }
        }
        private const string PN_SUPPLEMENTALCATEGORIES = "SupplementalCategories";

        public ImGearXMPString TransmissionReference
        {
            get
            {
                return GetXMPString(PN_TRANSMISSIONREFERENCE);
            }
            set
            {
                SetXMPString(PN_TRANSMISSIONREFERENCE, value);
            }
        }
        private const string PN_TRANSMISSIONREFERENCE = "TransmissionReference";

        /// <summary>
        /// Urgency is stored as an integer property.
        /// </summary>
        public ImGearXMPInteger Urgency
        {
            get
            {
                return GetProperty(PN_URGENCY);
            }
            set
            {
                SetProperty(PN_URGENCY, value);
            }
        }
        private const string PN_URGENCY = "Urgency";

        #endregion
    }
}
