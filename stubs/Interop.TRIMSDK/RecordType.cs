// Stands in for the RecordType interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface RecordType
    {
        int Uri { get; }
        string Name { get; }
        bool AllowReplace { get; }
        bool AllowVersions { get; }
        bool HasElectronicStore { get; }
        FieldDefinitions UserFields();
    }
}
