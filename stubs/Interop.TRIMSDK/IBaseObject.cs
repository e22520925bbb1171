// Stands in for the IBaseObject interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface IBaseObject
    {
        btyBaseObjectTypes Type { get; }
        object GetProperty(int property_id);
        string GetUserField(FieldDefinition field, sdStringDisplayType display_type);
        int ErrorCode { get; }
        string ErrorMessage { get; }
        void Save();
    }
}
