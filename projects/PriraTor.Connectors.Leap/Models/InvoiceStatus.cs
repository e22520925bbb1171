using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceStatus attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Identifies one invoice by GUID together with its row version. Both are optional, so either
    /// may be absent after reading.
    /// </summary>
    [DataContract]
    public class InvoiceStatus
    {
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }

        [DataMember(Name = "InvoiceRowVers", EmitDefaultValue = false)]
        public long? InvoiceRowVers { get; set; }
    }
}
