using ImageGear.Formats;
using ImageGear.Formats.CAD.Internal;
using ImageGear.Core;
namespace ImageGear.Formats.CAD
{
    /// <summary>
    /// This class allows to get objects which represent
    /// supported CAD formatsof the library.
    /// </summary>    
    public sealed class ImGearCAD
    {
        /// <summary>
        /// Internal constructor, so callers reach formats only through the static factories.
        /// </summary>
        internal ImGearCAD()
        {
        }
        /// <summary>
        /// Returns IImGearFormat interface for DWG format.
        /// </summary>
        /// <returns> The IImGearFormat interface for DWG format. </returns>
        /// <exception cref="ImGearException">
        /// ErrorCode: <b>CLICENSE</b> VALUE:
        /// <br> CAD (Vector) Formats license isn't found </br>
        /// </exception>
        /// <include file="Doc2.xml" path='ImGear/Helper[@name="CAD (Vector) Formats license"]/*'/>
        public static IImGearFormat CreateDWGFormat()
        {
            // The license check runs before the format is created, so without a vector license no
            // format object is returned.
            ImGearLicense.CheckLicense(ImGearLicenseFeature.IMG_VECTOR, "<license text 1>");
            return new IMGCAD_DWG_Format();
        }
        /// <summary>
        /// Returns IImGearFormat interface for DXF format.
        /// </summary>
        /// <returns> The IImGearFormat interface for DXF format. </returns>
        /// <exception cref="ImGearException">
        /// ErrorCode: <b>CLICENSE</b> VALUE:
        /// <br> CAD (Vector) Formats license isn't found </br>
        /// </exception>
        /// <include file="Doc2.xml" path='ImGear/Helper[@name="CAD (Vector) Formats license"]/*'/>
        public static IImGearFormat CreateDXFFormat()
        {
            ImGearLicense.CheckLicense(ImGearLicenseFeature.IMG_VECTOR, "<license text 1>");
            return new IMGCAD_DXF_Format();
        }
        /// <summary>
        /// Returns IImGearFormat interface for DGN format.
        /// </summary>
        /// <returns> The IImGearFormat interface for DGN format. </returns>
        /// <exception cref="ImGearException">
        /// ErrorCode: <b>CLICENSE</b> VALUE:
        /// <br> CAD (Vector) Formats license isn't found </br>
        /// </exception>
        /// <include file="Doc2.xml" path='ImGear/Helper[@name="CAD (Vector) Formats license"]/*'/>
        public static IImGearFormat CreateDGNFormat()
        {
            // DGN passes different license text to the same feature check than DWG and DXF do.
            ImGearLicense.CheckLicense(ImGearLicenseFeature.IMG_VECTOR, "<license text 2>");
            return new IMGCAD_DGN_Format();
        }
    }
}
namespace ImageGear.Formats.CAD.Internal
{
    /// <summary>
    /// Base class of vector formats
    /// </summary>
    abstract class CAD_Base_Format : ImGearFormat
    {
        internal CADSession cadSession;
        protected abstract ImGearPage decodePage(IMGStreamImpl input, CADSession session);
        protected abstract void CheckLicense();

        /// <summary>
        /// Creates the format and takes the default CAD session.
        /// </summary>
        public CAD_Base_Format()
        {
            // Every format instance shares the default CAD session rather than creating its own.
            cadSession = CADSession.GetDefault();
        }

        //
        // ImGearFormat implementation
        //
        public override ImGearDocument DecodeDocumentEx(IMGStreamImpl stream, int uiFirstPage, int uiLastPage, ImGearDecompressions eDecompressionMode, DocumentContext context)
        {
            // Only page 0 is decoded, whatever page range is asked for. A null page yields an
            // empty document instead of an error.
            ImGearDocument doc = new CADDocument();
            ImGearPage page = DecodePageEx(stream, 0, eDecompressionMode, context);
            if (page != null)
            {
                doc.Pages.Add(page);
            }
            return doc;
        }

        public override ImGearPage DecodePageEx(IMGStreamImpl stream, int pageNumber, ImGearDecompressions eDecompressionMode, DocumentContext context)
        {
            return decodePage(stream, cadSession);
        }

        /// <summary>
        /// Drawings are exposed as a single page, matching DecodeDocumentEx.
        /// </summary>
        public override int getNumOfPages(IMGStreamImpl stream, DocumentContext context)
        {
            //only 1 page in all of the formats
            return 1;
        }

        /// <summary>
        /// Saving a page is refused quietly by returning false, while both encode overloads throw
        /// instead.
        /// </summary>
        public override bool SavePageEx(ImGearPage page, ImGearCompressions compressionMode, ImGearSaveOptions pSaveData)
        {
            return false;
        }

        public override void EncodeDocumentEx(ImGearPage page, IMGStreamImpl stream, int numOfPages,
            ImGearCompressions eCompression, ImGearSavingModes eSavingMode, ImGearSaveOptions pSaveData, DocumentContext context)
        {
            //not supported by the library
            ImGearException.ThrowError(ImGearErrorCodes.CDEVELOPMENT, "Encoding in DWG format is not supported");
        }

        public override void EncodeDocumentEx(ImGearDocument document, IMGStreamImpl stream, int numOfPages,
            ImGearCompressions eCompression, ImGearSavingModes eSavingMode, ImGearSaveOptions pSaveData, DocumentContext context)
        {
            //not supported by the library
            ImGearException.ThrowError(ImGearErrorCodes.CDEVELOPMENT, "Encoding in DWG format is not supported");
        }

        public override DocumentContext CreateDocumentContext()
        {
            return new CADContext();
        }

        /// <summary>
        /// No thumbnails are produced. Callers get null.
        /// </summary>
        public override ImGearRasterPage DecodeThumbnailEx(IMGStreamImpl stream, int pageNumber, ImGearDecompressions eDecompressionMode, DocumentContext context)
        {
            return null;
        }

        class CADContext : DocumentContext { }
    }
}
