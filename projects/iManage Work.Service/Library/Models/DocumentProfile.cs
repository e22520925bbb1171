/*
 * The doc_profile object of an upload; named properties are fixed profile fields, and numbered
 * custom fields go into the extension dictionary through Customs.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The profile sent with a new document or version; fields left null are not sent.
/// </summary>
public class DocumentProfile
{
    /// <summary>
    /// Each Customs access wraps this same dictionary, so Customs[3] = "X" adds a custom3 field to
    /// the sent JSON and Customs[3] = null removes it.
    /// </summary>
    [JsonExtensionData]
    private IDictionary<string, JToken> _fields = new Dictionary<string, JToken>();

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("author")]
    public string Author { get; set; }

    [JsonProperty("operator")]
    public string Operator { get; set; }

    [JsonProperty("class")]
    public string Class { get; set; }

    [JsonProperty("subclass")]
    public string SubClass { get; set; }

    [JsonProperty("comment")]
    public string Comment { get; set; }

    [JsonProperty("database")]
    public string Database { get; set; }

    [JsonProperty("default_security")]
    public string DefaultSecurity { get; set; }

    [JsonProperty("location")]
    public string Location { get; set; }

    [JsonProperty("type")]
    public string Type { get; set; }

    /// <summary>
    /// UploadDocumentManager.SetUploadSettingsProfileFile overwrites Extension and Size from the
    /// uploaded file, with the extension taken without its dot.
    /// </summary>
    [JsonProperty("extension")]
    public string Extension { get; set; }

    [JsonProperty("size")]
    public long? Size { get; set; }

    [JsonProperty("create_date")]
    public DateTime? CreateDate { get; set; }

    [JsonProperty("edit_date")]
    public DateTime? EditDate { get; set; }

    [JsonProperty("last_user")]
    public string LastUser { get; set; }

    [JsonIgnore]
    public CustomFields Customs => new CustomFields(_fields);
}
