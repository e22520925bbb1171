namespace ImageGear.Formats.XMP.RightsManagement
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats;

    /// <summary><b>ImGearRightsManagementXMPMetadata</b> class implements the information saved in digital content file properties 
    /// according to XMP Rights Management (XMP-xmpRights) Standard.</summary>
    /// <remarks>
    /// <para>
    /// <b>ImGearRightsManagementXMPMetadata</b> class contains a group of values stored in the internal properties accordingly to XMP Rights Management (XMP-xmpRights) Schema.
    /// These values can be accessed by name identifiers which correspond to the tag names 
    /// in the XMP Rights Management (XMP-xmpRights) standard specification, with references to an appropriate namespaces to avoid ambiguity.</para>
    /// </remarks>
    /// <seealso cref="ImGearMetadataDirectoryBase"/>  
    public class ImGearRightsManagementXMPMetadata : ImGearXMPFormatMetadata
    {
        #region Constructors
        /// <summary>
        /// Creates metadata object over the given metadata tree [FOR INTERNAL USE].
        /// </summary>
        /// <param name="metadataTree">Metadata tree which holds the values.</param>
        internal ImGearRightsManagementXMPMetadata(ImGearMetadataTree metadataTree) : base(metadataTree) {
        } // ctor(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <include file='Formats\XMP.xml' path='docs/class[@name="ImGearRightsManagementXMPMetadata"]/ImGearXMPFormatMetadata/ctor[@name="i"]/*' />
        public ImGearRightsManagementXMPMetadata() : base() {
        } // ctor()
        #endregion

        #region Internal Members
        /// <summary><para>Name of the directory which contains tags stored in the IFD tree.</para></summary>
        private static string GROUP_NAME = "RightsManagement";
        /// <summary><para>Default schema namespace.</para></summary>
        private static string SCHEMA_NS = "http://ns.adobe.com/xap/1.0/rights/";
        /// <summary>
        /// Schema group name for rights data; GetXMPMetadata and SetXMPMetadata find and replace
        /// the node by this name.
        /// </summary>
        internal override string Name
        {
            // Returns the fixed group name used as the node name.
            get { return GROUP_NAME; }
        }
        internal override string Namespace
        {
            // Namespace URI under which the rights properties are written.
            get { return SCHEMA_NS; }
        }

        /// <summary>
        /// Extracts specific metadata directory from specified metadata tree.
        /// </summary>
        /// <param name="metadataTree">Metadata tree which contains specified metadata.</param>
        /// <returns>Got ImGearRightsManagementXMPMetadata directory.</returns>
        internal static ImGearRightsManagementXMPMetadata GetXMPMetadata(ImGearMetadataTree metadataTree)
        {
            // A missing "RightsManagement" child yields null, and no node is created.
            ImGearMetadataTree node = metadataTree.Children.Find(GROUP_NAME);
            if (node != null)
            {
                // The wrapper is cached on the node's Tag, so later calls reuse it; a Tag of a
                // foreign type is overwritten.
                if ((node.Tag == null) || (!(node.Tag is ImGearRightsManagementXMPMetadata)))
                {
                    node.Tag = new ImGearRightsManagementXMPMetadata(node);
                }
                return node.Tag as ImGearRightsManagementXMPMetadata;
            }
            return null;
        } // GetXMPMetadata(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Set XMP metadata into provided metadata tree.
        /// </summary>
        /// <param name="metadataTree">Tree where metadata should be stored.</param>
        /// <param name="xmpRightsManagementMetadata">XMP metadata to store.</param>
        internal static void SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearRightsManagementXMPMetadata xmpRightsManagementMetadata)
        {
            // The directory is checked before any removal, so a rejected argument leaves the tree
            // unchanged.
            if (xmpRightsManagementMetadata != null && xmpRightsManagementMetadata.MetadataNode.Name != GROUP_NAME)
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALIDARG, "metadata.Name != GROUP_NAME");
            // delete all old tags for this format
            metadataTree.Children.Remove(GROUP_NAME);
            // add new tags
            if (xmpRightsManagementMetadata != null)
            {
                // The group is replaced instead of merged; null removes it entirely.
                metadataTree.Children.Add(xmpRightsManagementMetadata.MetadataNode);
            }
        } // SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearRightsManagementXMPMetadata xmpRightsManagementMetadata)
        #endregion

        #region Metadata interface

        public ImGearXMPString Certificate
        {
            get
            {
                return GetXMPString(PN_CERTIFICATE);
            }
            set
            {
                SetXMPString(PN_CERTIFICATE, value);
            }
        }
        private const string PN_CERTIFICATE = "Certificate";

        /// <summary>
        /// Marked is stored as an XMP Boolean value.
        /// </summary>
        public ImGearXMPBoolean Marked
        {
            get
            {
                return GetBoolean(PN_MARKED);
            }
            set
            {
                SetBoolean(PN_MARKED, value);
            }
        }
        private const string PN_MARKED = "Marked";

        public ImGearXMPString ProperName
        {
            get
            {
                return GetXMPString(PN_OWNERPROPERNAME);
            }
            set
            {
                SetXMPString(PN_OWNERPROPERNAME, value);
            }
        }
        /// <summary>
        /// The constant's name differs from its value; the key stored in the tree is "ProperName".
        /// </summary>
        private const string PN_OWNERPROPERNAME = "ProperName";

        public ImGearXMPLangAlt UsageTerms
        {
            get
            {
                return GetLangAlt(PN_UNSTRUCTUREDTERMS);
            }
            set
            {
                SetLangAlt(PN_UNSTRUCTUREDTERMS, value);
            }
        }
        /// <summary>
        /// The constant's name differs from its value; the key stored in the tree is "UsageTerms".
        /// </summary>
        private const string PN_UNSTRUCTUREDTERMS = "UsageTerms";

        public ImGearXMPString WebStatement
        {
            get
            {
                return GetXMPString(PN_WEBSTATEMENT);
            }
            set
            {
                SetXMPString(PN_WEBSTATEMENT, value);
            }
        }
        private const string PN_WEBSTATEMENT = "WebStatement";

        #endregion
    }
}
