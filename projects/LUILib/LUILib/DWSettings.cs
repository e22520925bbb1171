using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWSettingsClass; its GUID is that of IDWSettings.
    /// </summary>
    [ComImport]
    [Guid("190ABA71-B9AA-45C2-A87B-D6ADD9536253")]
    [CoClass(typeof(DWSettingsClass))]
    public interface DWSettings : IDWSettings
    {
    }
}
