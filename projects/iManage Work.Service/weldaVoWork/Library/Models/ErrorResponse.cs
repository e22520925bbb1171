using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.weldaVoWork.Library.Models;

/// <summary>
/// The "error" object of a refused request: its code, messages and the fields it names.
/// </summary>
public class ErrorResponse
{
    [JsonProperty("code")]
    public string Code { get; set; }

    [JsonProperty("code_message")]
    public string CodeMessage { get; set; }

    [JsonProperty("detailed_error_message")]
    public string DetailedErrorMessage { get; set; }

    [JsonProperty("messages")]
    public IList<FieldError> Messages { get; set; }
}
