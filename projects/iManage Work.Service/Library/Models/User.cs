/*
 * Maps a user record between JSON and C# properties through Newtonsoft.Json, binding each
 * snake_case key to one property. Most nullable fields are left out of the output when null, but
 * user_id, user_id_ex and database are not.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models
{
    public class User
    {
        [JsonProperty("distinguished_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string DistinguishedName { get; set; }

        [JsonProperty("is_external", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsExternal { get; set; }

        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        /// <summary>
        /// AllowNull requires the user_id key in incoming JSON, so a missing key throws during
        /// deserialization, while an explicit null is accepted.
        /// </summary>
        [JsonProperty("user_id", Required = Required.AllowNull)]
        public string UserId { get; set; }

        /// <summary>
        /// With no NullValueHandling set, a null here is written as null rather than omitted under
        /// default serializer settings.
        /// </summary>
        [JsonProperty("user_id_ex", Required = Required.Default)]
        public string UserIdEx { get; set; }

        [JsonProperty("preferred_database", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PreferredDatabase { get; set; }

        [JsonProperty("full_name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FullName { get; set; }

        [JsonProperty("user_domain", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string UserDomain { get; set; }

        [JsonProperty("sync_id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SyncId { get; set; }

        [JsonProperty("user_nos", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserNos { get; set; }

        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        /// <summary>
        /// Because this is non-nullable, an absent key leaves false and the value is always
        /// serialized. user_num likewise defaults to 0.
        /// </summary>
        [JsonProperty("pwd_never_expire")]
        public bool PwdNeverExpire { get; set; }

        [JsonProperty("user_num")]
        public int UserNum { get; set; }

        [JsonProperty("database")]
        public string Database { get; set; }
    }
}
