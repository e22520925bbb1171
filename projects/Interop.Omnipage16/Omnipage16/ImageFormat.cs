using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ImageFormatClass; its GUID is that of IImageFormat.
    /// </summary>
    [ComImport]
    [Guid("3A37E6A9-591B-4C6F-8BD8-7FBFC8BCA494")]
    [CoClass(typeof(ImageFormatClass))]
    public interface ImageFormat : IImageFormat
    {
    }
}
