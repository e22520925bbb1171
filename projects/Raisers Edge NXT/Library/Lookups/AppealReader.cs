/*
 * Maps appeal field names, such as Id and Lookup Id, to delegates that read the matching Appeal
 * property, so the base reader can look them up by name.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Fundraising.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class AppealReader : ModelDataReader<Appeal>
  {
    public AppealReader(ILogger logger)
      : base(logger)
    {
    }

    protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
    {
      // Each name must be unique, because Dictionary.Add throws on a repeat.
      mappings.Add("Id", (item) => item.Id);
      mappings.Add("Lookup Id", (item) => item.LookupId);
      mappings.Add("Description", (item) => item.Description);
      mappings.Add("Start Date", (item) => item.StartDate);
      mappings.Add("End Date", (item) => item.EndDate);
      mappings.Add("Inactive", (item) => item.Inactive);
    }
  }
}
