using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ImageFormatsClass; its GUID is that of IImageFormats.
    /// </summary>
    [ComImport]
    [Guid("071DE121-F132-4125-BAD1-927CB78DF61D")]
    [CoClass(typeof(ImageFormatsClass))]
    public interface ImageFormats : IImageFormats
    {
    }
}
