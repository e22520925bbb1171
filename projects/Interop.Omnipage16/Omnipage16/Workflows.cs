using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates WorkflowsClass; its GUID is that of IWorkflows.
    /// </summary>
    [ComImport]
    [Guid("5C4A011E-6739-4C0C-BA4A-8FBE0C8443AC")]
    [CoClass(typeof(WorkflowsClass))]
    public interface Workflows : IWorkflows
    {
    }
}
