/*
 * Plain data holder for a tenant record: two Guid identifiers, a type string and two UTC
 * timestamps.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class Tenant
    {
        public Guid id { get; set; }
        public Guid TenantId { get; set; }
        public string TenantType { get; set; }
        public DateTime CreatedDateUtc { get; set; }
        public DateTime UpdatedDateUtc { get; set; }
    }
}
