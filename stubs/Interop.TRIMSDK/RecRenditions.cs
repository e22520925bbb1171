// Stands in for the RecRenditions interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecRenditions
    {
        int Count { get; }
        RecRendition Item(object index);
        RecRendition NewRendition(string file_path, rtRenditionType rendition_type, string description);
    }
}
