/*
 * Maps constituent code field names to delegates that read the matching ConstituentCode property.
 * ConstituentCodeQuery filters by four of these names.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class ConstituentCodeReader : ModelDataReader<ConstituentCode>
  {
    public ConstituentCodeReader(ILogger logger)
      : base(logger)
    {
    }

    protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
    {
      // Dictionary.Add throws on a repeated key, so each name is registered only once.
      mappings.Add("Id", (item) => item.Id);
      mappings.Add("Description", (item) => item.Description);
      mappings.Add("Inactive", (item) => item.Inactive);
      mappings.Add("Start", (item) => item.Start);
      mappings.Add("End", (item) => item.End);
    }
  }
}
