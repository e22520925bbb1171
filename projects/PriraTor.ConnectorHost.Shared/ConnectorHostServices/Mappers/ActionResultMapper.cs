using System;
using ContractActionResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionResult;
using SdkActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

public static class ActionResultMapper
{
    /// <summary>The SDK's result of the same value; a value the SDK does not define throws.</summary>
    public static SdkActionResult Map(ContractActionResult action_result)
    {
        if (!Enum.IsDefined(typeof(SdkActionResult), (int)action_result))
            throw new ArgumentOutOfRangeException(nameof(action_result), action_result, null);
        return (SdkActionResult)(int)action_result;
    }

    /// <summary>The contract's result of the same value (the host side).</summary>
    public static ContractActionResult Map(SdkActionResult action_result) => (ContractActionResult)(int)action_result;
}
