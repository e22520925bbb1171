// Stands in for the PropertyDef interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface PropertyDef
    {
        string GetCaption(object language, bool plural);
        int Id { get; }
        btyBaseObjectTypes ObjectType { get; }
    }
}
