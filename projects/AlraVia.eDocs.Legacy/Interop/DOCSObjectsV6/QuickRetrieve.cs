using System.Runtime.InteropServices;

namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The DM client's document search dialog; the IID is its default interface's.
    /// </summary>
    [ComImport, Guid("1CF0DE84-8CAE-11D1-82A2-0060083F9B01"), CoClass(typeof(QuickRetrieveClass))]
    public interface QuickRetrieve : IQuickRetrieve
    {
    }
}
