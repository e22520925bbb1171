/*
 * Pairs two optional flags as a data contract with serialized members named Item1 and Item2.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models;

[DataContract]
public class ValueTupleBooleanBoolean
{
    /// <summary>
    /// With EmitDefaultValue false, a null flag is left out of serialized output.
    /// </summary>
    [DataMember(Name = "Item1", EmitDefaultValue = false)]
    public bool? Item1 { get; set; }

    [DataMember(Name = "Item2", EmitDefaultValue = false)]
    public bool? Item2 { get; set; }
}
