/*
 * Tells the model reader how to read named values from a Membership: each name is paired with a
 * delegate that returns one property.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Common.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders
{
    internal class MembershipReader : ModelDataReader<Membership>
    {
        public MembershipReader(ILogger logger) : base(logger)
        {
        }

        /// <summary>
        /// Dictionary.Add throws if a key already exists, so each name can be registered only once.
        /// Here every key is the plain property name.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Category", m => m.Category);
            mappings.Add("Dues", m => m.Dues);
            mappings.Add("Expires", m => m.Expires);
            mappings.Add("Id", m => m.Id);
            mappings.Add("Joined", m => m.Joined);
            mappings.Add("Program", m => m.Program);
            mappings.Add("Standing", m => m.Standing);
            mappings.Add("Subcategory", m => m.Subcategory);
        }
    }
}
