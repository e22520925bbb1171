using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates OPLanguageClass; its GUID is that of IOPLanguage.
    /// </summary>
    [ComImport]
    [Guid("3F30BD8A-D25B-439F-A540-3B7B1BCC637A")]
    [CoClass(typeof(OPLanguageClass))]
    public interface OPLanguage : IOPLanguage
    {
    }
}
