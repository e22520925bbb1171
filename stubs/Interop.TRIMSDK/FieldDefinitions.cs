// Stands in for the FieldDefinitions interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface FieldDefinitions
    {
        int Count { get; }
        FieldDefinition Item(object index);
    }
}
