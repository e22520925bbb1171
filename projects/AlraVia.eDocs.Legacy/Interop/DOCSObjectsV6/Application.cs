using System.Runtime.InteropServices;

namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The DM application object; the IID is its default interface's.
    /// </summary>
    [ComImport, Guid("B67DB4E8-9ECB-4AFC-8BB9-C90D3871CF05"), CoClass(typeof(ApplicationClass))]
    public interface Application : IApplication5
    {
    }
}
