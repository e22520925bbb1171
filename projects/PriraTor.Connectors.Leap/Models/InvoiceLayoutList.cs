using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceLayoutList attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceLayoutList
    {
        /// <summary>
        /// Holds the same GUID-and-name pair as InvoiceLayout, but under the keys InvoiceLayoutGUID
        /// and Name.
        /// </summary>
        [DataMember(Name = "InvoiceLayoutGUID", EmitDefaultValue = false)]
        public Guid? InvoiceLayoutGUID { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
