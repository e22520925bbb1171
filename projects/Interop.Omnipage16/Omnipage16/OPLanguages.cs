using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates OPLanguagesClass; its GUID is that of IOPLanguages.
    /// </summary>
    [ComImport]
    [Guid("FB306D5E-9ED5-42EC-A2D6-0684EA0D8B48")]
    [CoClass(typeof(OPLanguagesClass))]
    public interface OPLanguages : IOPLanguages
    {
    }
}
