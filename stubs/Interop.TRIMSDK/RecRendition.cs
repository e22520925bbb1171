// Stands in for the RecRendition interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecRendition : IBaseObject
    {
        string Notes { get; set; }
        rtRenditionType TypeOfRendition { get; }
        void Delete();
    }
}
