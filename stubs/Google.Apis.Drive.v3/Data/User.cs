// Stand-in for Google.Apis.Drive.v3.Data.User: a file's owner.
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.Drive.v3.Data
{
    /// <summary>
    /// Only displayName; the library's User also has emailAddress, photoLink and more.
    /// </summary>
    public class User : IDirectResponseSchema
    {
        [JsonProperty("displayName")]
        public virtual string DisplayName { get; set; }

        public virtual string ETag { get; set; }
    }
}
