// Stands in for the ActionDef interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface ActionDef
    {
        string ActionName { get; }
        Location RespLocation { get; set; }
        int Days { get; set; }
        int Hours { get; set; }
        int Minutes { get; set; }
    }
}
