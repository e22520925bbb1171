using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.PDF;

namespace ImageGear.Recognition
{
    /// <summary>
    ///    This class represents output options object for PDF files.
    /// </summary>
    ///
    /// <remarks>
    /// <para>The RecPDFOutputOptions class is used for specifying additional parameters
    /// (such as compression, fonts usage and output quality) when the recognition result
    /// is saving into PDF file. This object is passed to the Output methods for saving
    /// an analyzed page.</para>
    ///
    /// <para>To create PDF-file with text and image layers, only PDF-formatted files
    /// can be used for background. Tiff need to be converted into PDF ahead.</para>
    ///
    /// <para>All ribbon enabled applications should call the <see cref="ImGearFormats.RegisterPDFSupport"/> method 
    /// in order to initialize support for the PDF decoder and encoder in ImageGear.
    /// Users can choose whether or not to provide RegisterPDFSupport (PDF encoder and decoder) support in the application.
    /// Users with PDF encoder and decoder support enabled can generate PDF output.</para>
    /// 
    /// <para>Recognition API exposes the PDF encoder through the ImGearRecPDFOutputOptions
    /// class.  Developers can use this class to customize PDF output options
    /// when using output manager to save recognition results to a PDF. Developers must 
    /// include the ImageGear.Formats.PDF.ImGearPDESettings namespace that contains 
    /// the definitions that are exposed, such as CompressionQualityFactor and 
    /// JPEGDecodeHighQuality.</para>
    ///
    /// <para>Other output formats (such as HTML, RTF, and plain text) may need special
    /// licensing. Refer to the "Licensing Read Me" for more information.</para>
    /// </remarks>
    /// 
    /// <seealso cref="ImGearRecOutputManager"/>
    /// <seealso cref="ImGearRecPage"/>
    /// 
    public sealed class ImGearRecPDFOutputOptions
    {
        /// <summary>
        /// The image layer is visible and the text layer hidden by default, so a new options object
        /// gives image-only output until VisibleText is turned on.
        /// </summary>
        private bool fVisibleImage = true;
        private bool fVisibleText = false;
        private bool fForceProportional = false;
        private bool fUseUnicodeText = false;
        private bool fOptimizeForPdfa = false;
        /// <summary>
        /// The compression has no initializer, so it starts at the enum's zero value; no setter
        /// here checks the value.
        /// </summary>
        private ImGearCompressions fImageCompression;
        /// <summary>
        /// All three fonts stay null until the caller assigns them; the options object keeps only
        /// what it was given.
        /// </summary>
        private ImGearPDEFont fFontSerif;
        private ImGearPDEFont fFontSans;
        private ImGearPDEFont fFontCourier;

        /// <summary>
        /// Creates a new instance of the ImGearRecPDFOutputOptions class.
        /// </summary>
        public ImGearRecPDFOutputOptions()
        {
        }

        /// <summary>
        ///    This option is to specify whether the image should be included in the output
        ///    document as a viewable image. By default, the value is true.
        /// </summary>
        ///
        /// <remarks>This option is meaningful only if the overlay applied to the image (background).
        /// Otherwise setting this option will not have any effect.</remarks>
        /// 
        public bool VisibleImage
        {
            // The PDF options are plain managed fields with no native calls, so reads and writes
            // never throw and are not checked.
            get { return this.fVisibleImage; }
            set { this.fVisibleImage = value; }
        }

        /// <summary>
        ///    This option is to specify whether the recognition text should be included in the output
        ///    document as a viewable text. In other words, the option that should be turned on 
        ///    to "Text-over-image" output mode is VisibleText = true. By default, the value is false.
        /// </summary>
        ///
        /// <remarks>This option is meaningful only if the recognition results was received.
        /// Otherwise setting this option will not have any effect.</remarks>
        /// 
        public bool VisibleText
        {
            get { return this.fVisibleText; }
            set { this.fVisibleText = value; }
        }

        /// <summary>
        /// Sets whether or not the aspection ratio of the PDF paper size must be
        /// proportional to that of the image.
        /// </summary>
        ///
        /// <remarks>
        ///    In some applications, there is no advantage to making the viewable PDF
        ///    page size proportional to the output image size, such as when outputting PDF
        ///    files in preparation for printing on a specific printer media like
        ///    letter or legal paper size. This option is set to false by default and
        ///    normally performs such preparation well.
        /// 
        ///    Setting the ForceProportional option to true forces PDF output to create
        ///    pages that are proportional to the output image size. PDF output files
        ///    created in this manner maintain an aspect ratio that matches the output
        ///    image. Warning: Specifying true to the PDF file with Page Layout mode may 
        ///    cause problems while printing such PDF document in some viewers.
        /// </remarks>
        /// 
        public bool ForceProportional
        {
            // A flag kept as given; what it does to the page size is decided where the options are
            // consumed.
            get { return this.fForceProportional; }
            set { this.fForceProportional = value; }
        }

        /// <summary>
        /// Sets whether the recognized text must be output with Unicode or not.
        /// Default value is false.
        /// </summary>
        public bool UseUnicodeText
        {
            get { return this.fUseUnicodeText; }
            set { this.fUseUnicodeText = value; }
        }

		/// <summary>
		/// Determines whether the PDF document to be written as a PDF/A conformant document.
		/// </summary>
		public bool OptimizeForPdfa
        {
			get { return this.fOptimizeForPdfa; }
			set { this.fOptimizeForPdfa = value; }
		}

        /// <summary>
        ///    This option is used for specifying the compression scheme
        ///    during the output of background. By default, the value is ImGearCompressions.AUTO.
        /// </summary>
        ///
        /// <remarks>
        /// <para>If the data passed to the output methods was raw (e.g., BAND or whole image),
        /// then this parameter specifies the compression scheme used to compress the data
        /// in the output image. If the data passed is binary the value from this property will
        /// be ignored, since the currently existing encoded data will be saved as is.</para>
        /// <para><see cref = "ImGearFormats" qualify="false"></see></para></remarks>
        /// 
        public ImGearCompressions ImageCompression
        {
            // The value is returned as stored, with no mapping or range check.
            get { return this.fImageCompression; }
            set { this.fImageCompression = value; }
        }

        /// <summary>
        /// Gets or sets the font used for serif text in PDF.
        /// </summary>
        /// 
        /// <returns>
        /// The <see cref="ImGearPDEFont" qualify="false"/> used for serif text.
        /// </returns>
        /// 
        public ImGearPDEFont FontSerif
        {
            get
            {
                return this.fFontSerif;
            }
            set
            {
                this.fFontSerif = value;
            }
        }

        /// <summary>
        /// Gets or sets the font used for sans serif text in PDF.
        /// </summary>
        /// 
        /// <returns>
        /// The <see cref="ImGearPDEFont" qualify="false"/> used for sans serif text.
        /// </returns>
        /// 
        public ImGearPDEFont FontSans
        {
            get
            {
                return this.fFontSans;
            }
            set
            {
                this.fFontSans = value;
            }
        }

        /// <summary>
        /// Gets or sets the font used for courier text in PDF.
        /// </summary>
        /// 
        /// <returns>
        /// The <see cref="ImGearPDEFont" qualify="false"/> used for courier text.
        /// </returns>
        /// 
        public ImGearPDEFont FontCourier
        {
            get
            {
                return this.fFontCourier;
            }
            set
            {
                this.fFontCourier = value;
            }
        }
    }
}
