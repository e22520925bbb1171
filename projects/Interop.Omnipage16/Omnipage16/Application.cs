using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ApplicationClass; its GUID is that of IApplication.
    /// </summary>
    [ComImport]
    [Guid("3FE73DD6-D3CB-4224-8D70-2E8F0D0F7BBA")]
    [CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication
    {
    }
}
