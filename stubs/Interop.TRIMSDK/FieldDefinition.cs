// Stands in for the FieldDefinition interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface FieldDefinition
    {
        string Name { get; }
        ufUserFieldFormats Format { get; }
        int Length { get; }
        bool Enabled { get; }
        KeywordSetDefinition LookupSet { get; }
        btyBaseObjectTypes ObjectType { get; }
    }
}
