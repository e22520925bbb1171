using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// The MIME type an uploaded file is sent with, by its extension.
    /// </summary>
    internal static class MimeTypes
    {
        public static string GetMimeType(string extension)
        {
            return MimeUtil.GetMimeTypeFromExtension(extension);
        }
    }
}
