using System;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class KfiFieldTypesMapper
{
    /// <summary>The SDK's field type of the same value; a value the SDK does not define throws.</summary>
    public static KfiFieldTypes Map(KfiFieldType field_type)
    {
        if (!Enum.IsDefined(typeof(KfiFieldTypes), (int)field_type))
            throw new ArgumentOutOfRangeException(nameof(field_type), field_type, null);
        return (KfiFieldTypes)(int)field_type;
    }

    /// <summary>The contract's field type of the same value (the host side).</summary>
    public static KfiFieldType Map(KfiFieldTypes field_type) => (KfiFieldType)(int)field_type;
}
