/*
 * Maps campaign field names to delegates that read the matching Campaign property, giving the base
 * reader the same six names as the appeal reader.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class CampaignReader : ModelDataReader<Campaign>
  {
    public CampaignReader(ILogger logger)
      : base(logger)
    {
    }

    protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
    {
      // Dictionary.Add throws if a name repeats, so each key appears only once.
      mappings.Add("Id", (item) => item.Id);
      mappings.Add("Lookup Id", (item) => item.LookupId);
      mappings.Add("Description", (item) => item.Description);
      mappings.Add("Start Date", (item) => item.StartDate);
      mappings.Add("End Date", (item) => item.EndDate);
      mappings.Add("Inactive", (item) => item.Inactive);
    }
  }
}
