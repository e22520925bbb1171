// Stands in for the InputDocument interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface InputDocument
    {
        void SetAsFile(string file_path);
    }
}
