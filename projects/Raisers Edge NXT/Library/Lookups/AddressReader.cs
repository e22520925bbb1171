/*
 * Registers a display name for each readable address field, paired with a delegate that returns
 * that property from an Address, so the base reader can look values up by name. Id and Type are
 * the names AddressQuery filters on.
 */
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
  class AddressReader : ModelDataReader<Address>
  {
    public AddressReader(ILogger logger)
      : base(logger)
    {
    }

    protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
    {
      // Dictionary.Add throws on a repeated key, so each name may be registered only once.
      mappings.Add("Id", (item) => item.Id);
      mappings.Add("Address Lines", (item) => item.AddressLines);
      mappings.Add("City", (item) => item.City);
      mappings.Add("Country", (item) => item.Country);
      mappings.Add("County", (item) => item.County);
      mappings.Add("Start Date", (item) => item.Start);
      mappings.Add("End Date", (item) => item.End);
      mappings.Add("Postal Code", (item) => item.PostalCode);
      mappings.Add("Preferred", (item) => item.Preferred);
      mappings.Add("Do Not Mail", (item) => item.DoNotMail);
      mappings.Add("State", (item) => item.State);
      mappings.Add("Suburb", (item) => item.Suburb);
      mappings.Add("Type", (item) => item.Type);
    }
  }
}
