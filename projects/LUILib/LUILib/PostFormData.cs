using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates PostFormDataClass; its GUID is that of IPostFormData.
    /// </summary>
    [ComImport]
    [Guid("6B12949D-5813-4393-B86F-F18B7B00E79F")]
    [CoClass(typeof(PostFormDataClass))]
    public interface PostFormData : IPostFormData
    {
    }
}
