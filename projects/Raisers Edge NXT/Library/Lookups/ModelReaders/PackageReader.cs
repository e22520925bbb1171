/*
 * Registers a named read delegate for each Package property, so the ModelDataReader base can fetch
 * a value by its name.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Common.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders
{
    internal class PackageReader : ModelDataReader<Package>
    {
        public PackageReader(ILogger logger) : base(logger)
        {
        }

        /// <summary>
        /// Keys are spaced display names rather than property names. For example, "Appeal Id" reads
        /// AppealId and "Recipient Count" reads RecipientCount, so a lookup must use the spaced
        /// form.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            // Dictionary.Add throws ArgumentException if the key is already present. A second
            // mapping under an existing name therefore fails when the mappings are registered.
            mappings.Add("Appeal Id", m => m.AppealId);
            mappings.Add("Category", m => m.Category);
            mappings.Add("Default Gift Amount", m => m.DefaultGiftAmount);
            mappings.Add("Description", m => m.Description);
            mappings.Add("End", m => m.End);
            mappings.Add("Goal", m => m.Goal);
            mappings.Add("Id", m => m.Id);
            mappings.Add("Inactive", m => m.Inactive);
            mappings.Add("Lookup Id", m => m.LookupId);
            mappings.Add("Notes", m => m.Notes);
            mappings.Add("Recipient Count", m => m.RecipientCount);
            mappings.Add("Start", m => m.Start);
        }
    }
}
