/*
 * Pairs an optional flag with an optional list of strings, serialized under the member names Item1
 * and Item2.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models;

[DataContract]
public class ValueTupleBooleanString
{
    [DataMember(Name = "Item1", EmitDefaultValue = false)]
    public bool? Item1 { get; set; }
    /// <summary>
    /// Item2 holds a list rather than a single string, and is omitted from output when null.
    /// </summary>
    [DataMember(Name = "Item2", EmitDefaultValue = false)]
    public List<string>? Item2 { get; set; }
}
