/*
 * Output of ValidateField: the status code, whether the values are valid, the validation error
 * message and user error messages.
 */
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ValidateFieldResult
{
    public int Status { get; set; }

    public bool ValuesAreValid { get; set; }

    public string ValidationErrorMessage { get; set; }

    public string[] UserErrorMessages { get; set; }
}
