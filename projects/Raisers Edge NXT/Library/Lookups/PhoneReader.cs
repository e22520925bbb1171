/*
 * Registers the phone fields readable by name; "Number" and "Type" are the keys PhoneQuery can
 * filter on.
 */
using System;
using System.Collections.Generic;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;


namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class PhoneReader : ModelDataReader<Phone>
	{
		public PhoneReader(
			ILogger logger
		) : base(logger)
		{
		}

		protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
		{
			mappings.Add("Id", item => item.Id);
			mappings.Add("Number", item => item.Number);
			mappings.Add("Do Not Call", item => item.DoNotCall);
			mappings.Add("Type", item => item.Type);
			mappings.Add("Inactive", item => item.Inactive);
		}
	}
}
