/*
 * Maps the names used to read a fundraising Fund's fields to its properties, in the same way the
 * constituent readers do for their models.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Microsoft.Extensions.Logging;
    using SkyApi.Fundraising.Models;
    using System.Collections.Generic;

    internal class FundReader : ModelDataReader<Fund>
    {
        public FundReader(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Keys such as "Lookup Id" and "Inactive" use the same spelling as the constituent
        /// readers. Dictionary.Add throws on a repeat, so each name must be distinct.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Id", item => item.Id);
            mappings.Add("Lookup Id", item => item.LookupId);
            mappings.Add("Description", item => item.Description);
            mappings.Add("Start Date", item => item.StartDate);
            mappings.Add("End Date", item => item.EndDate);
            mappings.Add("Goal", item => item.Goal);
            mappings.Add("Inactive", item => item.Inactive);
        }
    }
}
