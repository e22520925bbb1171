/*
 * One entry of the supervised_history array of a SupervisedImport.
 */
using System;
using Newtonsoft.Json;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// A history entry written with a supervised import.
/// </summary>
public class SupervisedHistory
{
    [JsonProperty("activity")]
    public string Activity { get; set; }

    /// <summary>
    /// ActivityCode, ActivityDate and Duration are value types, so they are always written, as 0 or
    /// DateTime.MinValue when unset, even under a null-ignoring serializer.
    /// </summary>
    [JsonProperty("activity_code")]
    public int ActivityCode { get; set; }

    [JsonProperty("activity_date")]
    public DateTime ActivityDate { get; set; }

    [JsonProperty("application_name")]
    public string ApplicationName { get; set; }

    [JsonProperty("comments")]
    public string Comments { get; set; }

    [JsonProperty("duration")]
    public int Duration { get; set; }

    [JsonProperty("user")]
    public string User { get; set; }
}
