namespace ImageGear.Formats.XMP.PagedText
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats;

    /// <summary><b>ImGearPagedTextXMPMetadata</b> class implements the information saved in paged-text documents properties 
    /// according to XMP Paged-Text (xmpTPg) Standard.</summary>
    /// <remarks>
    /// <para>
    /// <b>ImGearPagedTextXMPMetadata</b> class contains a group of values stored in the internal properties accordingly to XMP Paged-Text (xmpTPg) Schema.
    /// These values can be accessed by name identifiers which correspond to the tag names 
    /// in the XMP Paged-Text (xmpTPg) standard specification, with references to an appropriate namespaces to avoid ambiguity.</para>
    /// </remarks>
    /// <seealso cref="ImGearMetadataDirectoryBase"/>  
    public class ImGearPagedTextXMPMetadata : ImGearXMPFormatMetadata
    {
        #region Constructors
        /// <summary>
        /// Creates metadata object over the given metadata tree [FOR INTERNAL USE].
        /// </summary>
        /// <param name="metadataTree">Metadata tree which holds the values.</param>
        internal ImGearPagedTextXMPMetadata(ImGearMetadataTree metadataTree) : base(metadataTree) {
        } // ctor(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <include file='Formats\XMP.xml' path='docs/class[@name="ImGearPagedTextXMPMetadata"]/ImGearXMPFormatMetadata/ctor[@name="i"]/*' />
        public ImGearPagedTextXMPMetadata() : base() {
        } // ctor()
        #endregion

        #region Internal Members
        /// <summary><para>Name of the directory which contains tags stored in the IFD tree.</para></summary>
        private static string GROUP_NAME = "PagedText";
        /// <summary><para>Default schema namespace.</para></summary>
        private static string SCHEMA_NS = "http://ns.adobe.com/xap/1.0/t/pg/";
        /// <summary>
        /// Group name under which the paged-text node is stored and looked up.
        /// </summary>
        internal override string Name
        {
            get { return GROUP_NAME; }
        }
        internal override string Namespace
        {
            // Namespace URI under which the paged-text properties are written.
            get { return SCHEMA_NS; }
        }

        /// <summary>
        /// Extracts specific metadata directory from specified metadata tree.
        /// </summary>
        /// <param name="metadataTree">Metadata tree which contains specified metadata.</param>
        /// <returns>Got ImGearPagedTextXMPMetadata directory.</returns>
        internal static ImGearPagedTextXMPMetadata GetXMPMetadata(ImGearMetadataTree metadataTree)
        {
            // A missing "PagedText" child yields null, and no node is created.
            ImGearMetadataTree node = metadataTree.Children.Find(GROUP_NAME);
            if (node != null)
            {
                // The wrapper is cached on the node's Tag; a Tag of another type is replaced.
                if ((node.Tag == null) || (!(node.Tag is ImGearPagedTextXMPMetadata)))
                {
                    node.Tag = new ImGearPagedTextXMPMetadata(node);
                }
                return node.Tag as ImGearPagedTextXMPMetadata;
            }
            return null;
        } // GetXMPMetadata(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Set XMP metadata into provided metadata tree.
        /// </summary>
        /// <param name="metadataTree">Tree where metadata should be stored.</param>
        /// <param name="xmpPagedTextMetadata">XMP metadata to store.</param>
        internal static void SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearPagedTextXMPMetadata xmpPagedTextMetadata)
        {
            // The name is checked first, so a mismatched node never replaces the stored group.
            if (xmpPagedTextMetadata != null && xmpPagedTextMetadata.MetadataNode.Name != GROUP_NAME)
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALIDARG, "metadata.Name != GROUP_NAME");
            // delete all old tags for this format
            metadataTree.Children.Remove(GROUP_NAME);
            // add new tags
            if (xmpPagedTextMetadata != null)
            {
                // The group is replaced whole; passing null leaves it removed.
                metadataTree.Children.Add(xmpPagedTextMetadata.MetadataNode);
            }
        } // SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearPagedTextXMPMetadata xmpPagedTextMetadata)
        #endregion

        #region Metadata interface

        /// <summary>
        /// Page size is a dimensions structure, not a scalar.
        /// </summary>
        public ImGearXMPDimensions MaxPageSize
        {
            get
            {
                return GetDimensions(PN_MAXPAGESIZE);
            }
            set
            {
                SetDimensions(PN_MAXPAGESIZE, value);
            }
        }
        private const string PN_MAXPAGESIZE = "MaxPageSize";

        public ImGearXMPInteger NPages
        {
            get
            {
                return GetProperty(PN_NPAGES);
            }
            set
            {
                SetProperty(PN_NPAGES, value);
            }
        }
        private const string PN_NPAGES = "NPages";

        public ImGearXMPBag<ImGearXMPFont> Fonts
        {
            get
            {
                // Reading uses the single "Font" item name, while writing also passes the "Fonts"
                // container name, so both names must stay in step.
                return GetNS<ImGearXMPFont>(PN_VERSION, PN_FONT);
            }
            set
            {
                // The "version" name passed here is shared with Colorants.
                SetNS<ImGearXMPFont>(PN_VERSION, PN_FONTS, PN_FONT, value);
            }
        }
        private const string PN_VERSION = "version";
        private const string PN_FONTS = "Fonts";
        private const string PN_FONT = "Font";

        public ImGearXMPSeq<ImGearXMPColorant> Colorants
        {
            get
            {
                // Colorants are an ordered sequence, unlike the unordered font bag; they are read
                // by the "Colorant" item name.
                return GetSeqNS<ImGearXMPColorant>(PN_VERSION, PN_COLORANT);
            }
            set
            {
                // Writing needs both the container name "Colorants" and the item name "Colorant".
                SetSeqNS<ImGearXMPColorant>(PN_VERSION, PN_COLORANTS, PN_COLORANT, value);
            }
        }
        private const string PN_COLORANTS = "Colorants";
        private const string PN_COLORANT = "Colorant";

        /// <summary>
        /// Plate names are an ordered sequence of strings.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPString> PlateNames
        {
            get
            {
                return GetStringSeq(PN_PLATENAMES);
            }
            set
            {
                SetStringSeq(PN_PLATENAMES, value);
            }
        }
        private const string PN_PLATENAMES = "PlateNames";

        #endregion
    }
}
