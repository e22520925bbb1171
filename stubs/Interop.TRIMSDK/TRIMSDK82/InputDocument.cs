// Stands in for the InputDocument interface of the Interop.TRIMSDK82 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK82
{
    public interface InputDocument : Interop.TRIMSDK.InputDocument
    {
        string MessageId { get; set; }
    }
}
