/*
 * Groups the data returned to set up a new purchase order: a default reference, cost recovery
 * values, the available tax codes and the GST preference. Each part is nullable and omitted from
 * output when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderInitialisationData
    {
        [DataMember(Name = "PurchaseOrder", EmitDefaultValue = false)]
        public PurchaseOrderInitCreate PurchaseOrder { get; set; }
        [DataMember(Name = "CostRecovery", EmitDefaultValue = false)]
        public PurchaseOrderInitCostRecovery CostRecovery { get; set; }
        /// <summary>
        /// A tax code list can hold entries marked Deleted, so a caller choosing a code must filter
        /// those out itself.
        /// </summary>
        [DataMember(Name = "TaxCodes", EmitDefaultValue = false)]
        public List<PurchaseOrderInitTaxCode> TaxCodes { get; set; }
        [DataMember(Name = "Preference", EmitDefaultValue = false)]
        public PurchaseOrderInitPreference Preference { get; set; }
    }
}
