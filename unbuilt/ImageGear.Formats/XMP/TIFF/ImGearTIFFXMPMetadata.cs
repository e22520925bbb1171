/*
 * Exposes the TIFF XMP schema as typed properties over a metadata tree node named "TIFF" in the
 * TIFF schema namespace. GetXMPMetadata finds that child node in a parent tree and caches a
 * wrapper object on it, and SetXMPMetadata replaces the child with the node of a given wrapper.
 * Every property pairs a typed getter and setter, inherited from the base metadata class, with a
 * private key constant. The key string, not the property name, is what identifies the stored
 * value. Values include integers, integer and rational sequences, enums over the TIFF format
 * types, rationals, dates, language alternatives and strings.
 */
namespace ImageGear.Formats.XMP.TIFF
{
    using System;
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats;
    using ImageGear.Formats.TIF;

    /// <summary><b>ImGearTIFFXMPMetadata</b> class implements the information saved in a TIFF file with 
    /// extended properties according to XMP specification.</summary>
    /// <remarks>
    /// <para>
    /// <b>ImGearTIFFXMPMetadata</b> class contains most of tag values from a TIFF file stored in the internal properties accordingly to XMP Standard.
    /// These values can be accessed by name identifiers which correspond to the tag names 
    /// in the TIFF standard specification, with references to an appropriate namespaces to avoid ambiguity.</para>
    /// <para>The following TIFF data are stored into the XMP XML tree:
    /// <list type="bullet">
    /// <item><description>
    /// Primary tags from Exif specification.
    /// </description></item>
    /// <item><description>
    /// Additional Dublin core namespace (http://purl.org/dc/elements/1.1/).
    /// </description></item>
    /// </list>
    /// </para>
    /// </remarks>
    /// <seealso cref="ImGearMetadataDirectoryBase"/>  
    public class ImGearTIFFXMPMetadata : ImGearXMPFormatMetadata
    {
        #region Constructors
        /// <summary>
        /// Creates metadata object over the given metadata tree [FOR INTERNAL USE].
        /// </summary>
        /// <param name="metadataTree">Metadata tree which holds the values.</param>
        internal ImGearTIFFXMPMetadata(ImGearMetadataTree metadataTree) : base(metadataTree) {
        } // ctor(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <include file='Formats\XMP.xml' path='docs/class[@name="ImGearTIFFXMPMetadata"]/ImGearXMPFormatMetadata/ctor[@name="i"]/*' />
        public ImGearTIFFXMPMetadata() : base() {
        } // ctor()
        #endregion

        #region Internal Members
        /// <summary><para>Name of the directory which contains tags stored in the IFD tree.</para></summary>
        private static string GROUP_NAME = "TIFF";
        /// <summary><para>Default schema namespace.</para></summary>
        private static string SCHEMA_NS = "http://ns.adobe.com/tiff/1.0/";
        /// <summary>
        /// The value returned here is also the child-node name that GetXMPMetadata and
        /// SetXMPMetadata look up, so renaming GROUP_NAME changes which node they find.
        /// </summary>
        internal override string Name
        {
            get { return GROUP_NAME; }
        }
        /// <summary>
        /// This returns the TIFF schema namespace that the inherited accessors work under.
        /// </summary>
        internal override string Namespace
        {
            get { return SCHEMA_NS; }
        }

        /// <summary>
        /// Extracts specific metadata directory from specified metadata tree.
        /// </summary>
        /// <param name="metadataTree">Metadata tree which contains specified metadata.</param>
        /// <returns>Got ImGearTIFFXMPMetadata directory.</returns>
        internal static ImGearTIFFXMPMetadata GetXMPMetadata(ImGearMetadataTree metadataTree)
        {
            // If the parent tree has no child named "TIFF", the method returns null; it does not
            // create the node.
            ImGearMetadataTree node = metadataTree.Children.Find(GROUP_NAME);
            if (node != null)
            {
                // The wrapper is cached on the node's Tag. It is rebuilt only when Tag is empty or
                // holds an object of another type, so repeated calls on the same tree return the
                // same instance.
                if ((node.Tag == null) || (!(node.Tag is ImGearTIFFXMPMetadata)))
                {
                    node.Tag = new ImGearTIFFXMPMetadata(node);
                }
                // This result cannot be null at this point, because Tag either already held this
                // type or was just set to a new instance.
                return node.Tag as ImGearTIFFXMPMetadata;
            }
            return null;
        } // GetXMPMetadata(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Set XMP metadata into provided metadata tree.
        /// </summary>
        /// <param name="metadataTree">Tree where metadata should be stored.</param>
        /// <param name="xmpTIFFMetadata">XMP metadata to store.</param>
        internal static void SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearTIFFXMPMetadata xmpTIFFMetadata)
        {
            // The check runs before the tree is modified. A wrapper whose node is not named "TIFF"
            // raises an invalid-argument error and leaves the tree untouched. A null wrapper is
            // allowed and only removes the existing child.
            if (xmpTIFFMetadata != null && xmpTIFFMetadata.MetadataNode.Name != GROUP_NAME)
                ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_INVALIDARG, "metadata.Name != GROUP_NAME");
            // delete all old tags for this format
            metadataTree.Children.Remove(GROUP_NAME);
            // add new tags
            if (xmpTIFFMetadata != null)
            {
                // The old child is removed before the new node is added, so passing null simply
                // deletes the TIFF group.
                metadataTree.Children.Add(xmpTIFFMetadata.MetadataNode);
            }
        } // SetXMPMetadata(ImGearMetadataTree metadataTree, ImGearTIFFXMPMetadata xmpTIFFMetadata)
        #endregion

        #region Metadata interface

        /// <summary>
        /// ImageWidth and ImageLength are single integers read and written through the generic
        /// property accessor under their key strings.
        /// </summary>
        public ImGearXMPInteger ImageWidth
        {
            get
            {
                return GetProperty(PN_IMAGEWIDTH);
            }
            set
            {
                SetProperty(PN_IMAGEWIDTH, value);
            }
        }
        /// <summary>
        /// Each PN_ constant is the lookup key for its property. Changing one changes which stored
        /// entry the property reads and writes.
        /// </summary>
        private const string PN_IMAGEWIDTH = "ImageWidth";

        public ImGearXMPInteger ImageLength
        {
            get
            {
                return GetProperty(PN_IMAGELENGTH);
            }
            set
            {
                SetProperty(PN_IMAGELENGTH, value);
            }
        }
        private const string PN_IMAGELENGTH = "ImageLength";

        /// <summary>
        /// This is an ordered sequence with one entry per sample. For example, 8-bit RGB is stored
        /// as [8, 8, 8], which also agrees with SamplesPerPixel = 3.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPInteger> BitsPerSample
        {
            get
            {
                return GetIntegerSeq(PN_BITSPERSAMPLE);
            }
            set
            {
                SetIntegerSeq(PN_BITSPERSAMPLE, value);
            }
        }
        private const string PN_BITSPERSAMPLE = "BitsPerSample";

        /// <summary>
        /// The stored value is exposed through the generic ImGearXMPEnum wrapped around the TIFF
        /// compression enum. The getter names the enum type explicitly, while the setter takes it
        /// from the argument.
        /// </summary>
        public ImGearXMPEnum<ImGearTIFFCompression> Compression
        {
            get
            {
                return GetEnum<ImGearTIFFCompression>(PN_COMPRESSION);
            }
            set
            {
                SetEnum(PN_COMPRESSION, value);
            }
        }
        private const string PN_COMPRESSION = "Compression";

        public ImGearXMPEnum<ImGearTIFFPhotoInterpretation> PhotometricInterpretation
        {
            get
            {
                return GetEnum<ImGearTIFFPhotoInterpretation>(PN_PHOTOMETRICINTERPRETATION);
            }
            set
            {
                SetEnum(PN_PHOTOMETRICINTERPRETATION, value);
            }
        }
        private const string PN_PHOTOMETRICINTERPRETATION = "PhotometricInterpretation";

        public ImGearXMPEnum<ImGearTIFFOrientation> Orientation
        {
            get
            {
                return GetEnum<ImGearTIFFOrientation>(PN_ORIENTATION);
            }
            set
            {
                SetEnum(PN_ORIENTATION, value);
            }
        }
        private const string PN_ORIENTATION = "Orientation";

        public ImGearXMPInteger SamplesPerPixel
        {
            get
            {
                return GetProperty(PN_SAMPLESPERPIXEL);
            }
            set
            {
                SetProperty(PN_SAMPLESPERPIXEL, value);
            }
        }
        private const string PN_SAMPLESPERPIXEL = "SamplesPerPixel";

        public ImGearXMPEnum<ImGearTIFFPlanarConfig> PlanarConfiguration
        {
            get
            {
                return GetEnum<ImGearTIFFPlanarConfig>(PN_PLANARCONFIGURATION);
            }
            set
            {
                SetEnum(PN_PLANARCONFIGURATION, value);
            }
        }
        private const string PN_PLANARCONFIGURATION = "PlanarConfiguration";

        /// <summary>
        /// Per the TIFF standard, this holds two integers: horizontal then vertical subsampling.
        /// For example, [2, 1] halves the chroma horizontally only.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPInteger> YCbCrSubSampling
        {
            get
            {
                return GetIntegerSeq(PN_YCBCRSUBSAMPLING);
            }
            set
            {
                SetIntegerSeq(PN_YCBCRSUBSAMPLING, value);
            }
        }
        private const string PN_YCBCRSUBSAMPLING = "YCbCrSubSampling";

        public ImGearXMPInteger YCbCrPositioning
        {
            get
            {
                return GetProperty(PN_YCBCRPOSITIONING);
            }
            set
            {
                SetProperty(PN_YCBCRPOSITIONING, value);
            }
        }
        private const string PN_YCBCRPOSITIONING = "YCbCrPositioning";

        /// <summary>
        /// This is a rational value whose unit comes from ResolutionUnit. For example, 300/1 with
        /// an inch unit means 300 pixels per inch.
        /// </summary>
        public ImGearXMPRational XResolution
        {
            get
            {
                return GetRational(PN_XRESOLUTION);
            }
            set
            {
                SetRational(PN_XRESOLUTION, value);
            }
        }
        private const string PN_XRESOLUTION = "XResolution";

        public ImGearXMPRational YResolution
        {
            get
            {
                return GetRational(PN_YRESOLUTION);
            }
            set
            {
                SetRational(PN_YRESOLUTION, value);
            }
        }
        private const string PN_YRESOLUTION = "YResolution";

        public ImGearXMPEnum<ImGearTIFFResolutionUnit> ResolutionUnit
        {
            get
            {
                return GetEnum<ImGearTIFFResolutionUnit>(PN_RESOLUTIONUNIT);
            }
            set
            {
                SetEnum(PN_RESOLUTIONUNIT, value);
            }
        }
        private const string PN_RESOLUTIONUNIT = "ResolutionUnit";

        public ImGearXMPSeq<ImGearXMPInteger> TransferFunction
        {
            get
            {
                return GetIntegerSeq(PN_TRANSFERFUNCTION);
            }
            set
            {
                SetIntegerSeq(PN_TRANSFERFUNCTION, value);
            }
        }
        private const string PN_TRANSFERFUNCTION = "TransferFunction";

        /// <summary>
        /// Per the TIFF standard, WhitePoint holds two rationals (x, y), PrimaryChromaticities
        /// holds six, YCbCrCoefficients holds three and ReferenceBlackWhite holds six. The
        /// accessors themselves do not enforce these counts.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPRational> WhitePoint
        {
            get
            {
                return GetRationalSeq(PN_WHITEPOINT);
            }
            set
            {
                SetRationalSeq(PN_WHITEPOINT, value);
            }
        }
        private const string PN_WHITEPOINT = "WhitePoint";

        public ImGearXMPSeq<ImGearXMPRational> PrimaryCromaticities
        {
            get
            {
                return GetRationalSeq(PN_PRIMARYCROMATICITIES);
            }
            set
            {
                SetRationalSeq(PN_PRIMARYCROMATICITIES, value);
            }
        }
        /// <summary>
        /// The name string uses the schema tag spelling; it is the lookup key for this
        /// value.
        /// </summary>
        private const string PN_PRIMARYCROMATICITIES = "PrimaryChromaticities";

        public ImGearXMPSeq<ImGearXMPRational> YCbCrCoefficients
        {
            get
            {
                return GetRationalSeq(PN_YCBCRCOEFFICIENTS);
            }
            set
            {
                SetRationalSeq(PN_YCBCRCOEFFICIENTS, value);
            }
        }
        private const string PN_YCBCRCOEFFICIENTS = "YCbCrCoefficients";

        public ImGearXMPSeq<ImGearXMPRational> ReferenceBlackWhite
        {
            get
            {
                return GetRationalSeq(PN_REFERENCEBLACKWHITE);
            }
            set
            {
                SetRationalSeq(PN_REFERENCEBLACKWHITE, value);
            }
        }
        private const string PN_REFERENCEBLACKWHITE = "ReferenceBlackWhite";

        /// <summary>
        /// The date is read and written through the base class's date accessors under the key
        /// "DateTime".
        /// </summary>
        public ImGearXMPDate DateTime
        {
            get
            {
                return GetDate(PN_DATETIME);
            }
            set
            {
                SetDate(PN_DATETIME, value);
            }
        }
        private const string PN_DATETIME = "DateTime";

        /// <summary>
        /// This is stored as a language-alternative value, so the description can carry text for
        /// several languages under a single key.
        /// </summary>
        public ImGearXMPLangAlt ImageDescription
        {
            get
            {
                return GetLangAlt(PN_IMAGEDESCRIPTION);
            }
            set
            {
                SetLangAlt(PN_IMAGEDESCRIPTION, value);
            }
        }
        private const string PN_IMAGEDESCRIPTION = "ImageDescription";

        /// <summary>
        /// Make, Model, Software and Artist are plain strings, each stored under a key that matches
        /// its property name.
        /// </summary>
        public ImGearXMPString Make
        {
            get
            {
                return GetXMPString(PN_MAKE);
            }
            set
            {
                SetXMPString(PN_MAKE, value);
            }
        }
        private const string PN_MAKE = "Make";

        public ImGearXMPString Model
        {
            get
            {
                return GetXMPString(PN_MODEL);
            }
            set
            {
                SetXMPString(PN_MODEL, value);
            }
        }
        private const string PN_MODEL = "Model";

        public ImGearXMPString Software
        {
            get
            {
                return GetXMPString(PN_SOFTWARE);
            }
            set
            {
                SetXMPString(PN_SOFTWARE, value);
            }
        }
        private const string PN_SOFTWARE = "Software";

        public ImGearXMPString Artist
        {
            get
            {
                return GetXMPString(PN_ARTIST);
            }
            set
            {
                SetXMPString(PN_ARTIST, value);
            }
        }
        /// <summary>
        /// This key matches the schema tag name "Artist".
        /// </summary>
        private const string PN_ARTIST = "Artist";

        public ImGearXMPLangAlt Copyright
        {
            get
            {
                return GetLangAlt(PN_COPYRIGHT);
            }
            set
            {
                SetLangAlt(PN_COPYRIGHT, value);
            }
        }
        private const string PN_COPYRIGHT = "rights";
#endregion
    }
}
