namespace ImageGear.Formats.XMP.MicrosoftPhoto
{
    using ImageGear.Core;
    using ImageGear.Formats;

    /// <summary><b>ImGearMicrosoftPhotoXMPMetadata</b> class implements the information saved in photographs properties 
    /// according to Microsoft Photo (microsoft-photo) Standard.</summary>
    /// <remarks>
    /// <para>
    /// <b>ImGearMicrosoftPhotoXMPMetadata</b> class contains a group of values stored in the internal properties accordingly to XMP Microsoft Photo (microsoft-photo) Schema.
    /// These values can be accessed by name identifiers which correspond to the tag names 
    /// in the XMP Microsoft Photo (microsoft-photo) standard specification, with references to an appropriate namespaces to avoid ambiguity.</para>
    /// </remarks>
    /// <seealso cref="ImGearMetadataDirectoryBase"/>  
    public class ImGearMicrosoftPhotoXMPMetadata : ImGearXMPFormatMetadata
    {
        #region Constructors
        /// <summary>
        /// Creates metadata object over the given metadata tree [FOR INTERNAL USE].
        /// </summary>
        /// <param name="metadataTree">Metadata tree which holds the values.</param>
        internal ImGearMicrosoftPhotoXMPMetadata(ImGearMetadataTree metadataTree) : base(metadataTree) {
        } // ctor(ImGearMetadataTree metadataTree)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <include file='Formats\XMP.xml' path='docs/class[@name="ImGearMicrosoftPhotoXMPMetadata"]/ImGearXMPFormatMetadata/ctor[@name="i"]/*' />
        public ImGearMicrosoftPhotoXMPMetadata() : base() {
        } // ctor()
        #endregion

        #region Internal Members
        /// <summary><para>Name of the directory which contains tags stored in the IFD tree.</para></summary>
        private static string GROUP_NAME = "MicrosoftPhoto";
        /// <summary><para>Default schema namespace.</para></summary>
        private static string SCHEMA_NS = "http://ns.microsoft.com/photo/1.0/";
        /// <summary>
        /// This class has no GetXMPMetadata or SetXMPMetadata here; Name and Namespace are its only
        /// group hooks.
        /// </summary>
        internal override string Name
        {
            get { return GROUP_NAME; }
        }
        internal override string Namespace
        {
            // Namespace URI under which the Microsoft Photo properties are written.
            get { return SCHEMA_NS; }
        }
        #endregion

        #region Metadata interface

        public ImGearXMPString CameraSerialNumber
        {
            get
            {
                return GetXMPString(PN_CAMERASERIALNUMBER);
            }
            set
            {
                SetXMPString(PN_CAMERASERIALNUMBER, value);
            }
        }
        private const string PN_CAMERASERIALNUMBER = "CameraSerialNumber";

        /// <summary>
        /// The acquisition date goes through the date conversion.
        /// </summary>
        public ImGearXMPDate DateAcquired
        {
            get
            {
                return GetDate(PN_DATEACQUIRED);
            }
            set
            {
                SetDate(PN_DATEACQUIRED, value);
            }
        }
        private const string PN_DATEACQUIRED = "DateAcquired";

        public ImGearXMPString FlashManufacturer
        {
            get
            {
                return GetXMPString(PN_FLASHMANUFACTURER);
            }
            set
            {
                SetXMPString(PN_FLASHMANUFACTURER, value);
            }
        }
        private const string PN_FLASHMANUFACTURER = "FlashManufacturer";

        public ImGearXMPString FlashModel
        {
            get
            {
                return GetXMPString(PN_FLASHMODEL);
            }
            set
            {
                SetXMPString(PN_FLASHMODEL, value);
            }
        }
        private const string PN_FLASHMODEL = "FlashModel";

        /// <summary>
        /// Keyword lists are unordered bags of strings.
        /// </summary>
        public ImGearXMPBag<ImGearXMPString> LastKeywordIPTC
        {
            get
            {
                return GetStringBag(PN_LASTKEYWORDIPTC);
            }
            set
            {
                SetStringBag(PN_LASTKEYWORDIPTC, value);
            }
        }
        private const string PN_LASTKEYWORDIPTC = "LastKeywordIPTC";

        public ImGearXMPBag<ImGearXMPString> LastKeywordXMP
        {
            get
            {
                return GetStringBag(PN_LASTKEYWORDXMP);
            }
            set
            {
                SetStringBag(PN_LASTKEYWORDXMP, value);
            }
        }
        private const string PN_LASTKEYWORDXMP = "LastKeywordXMP";

        public ImGearXMPString LensManufacturer
        {
            get
            {
                return GetXMPString(PN_LENSMANUFACTURER);
            }
            set
            {
                SetXMPString(PN_LENSMANUFACTURER, value);
            }
        }
        private const string PN_LENSMANUFACTURER = "LensManufacturer";

        public ImGearXMPString LensModel
        {
            get
            {
                return GetXMPString(PN_LENSMODEL);
            }
            set
            {
                SetXMPString(PN_LENSMODEL, value);
            }
        }
        private const string PN_LENSMODEL = "LensModel";

        /// <summary>
        /// Rating is stored as an integer property.
        /// </summary>
        public ImGearXMPInteger Rating
        {
            get
            {
                return GetProperty(PN_RATING);
            }
            set
            {
                SetProperty(PN_RATING, value);
            }
        }
        private const string PN_RATING = "Rating";
        #endregion
    }
}
