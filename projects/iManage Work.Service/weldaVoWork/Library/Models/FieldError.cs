using Newtonsoft.Json;

namespace PriraTor.Connectors.weldaVoWork.Library.Models;

/// <summary>
/// One field's error in an ErrorResponse.
/// </summary>
public class FieldError
{
    [JsonProperty("field")]
    public string Field { get; set; }

    [JsonProperty("code")]
    public string Code { get; set; }

    [JsonProperty("code_message")]
    public string CodeMessage { get; set; }
}
