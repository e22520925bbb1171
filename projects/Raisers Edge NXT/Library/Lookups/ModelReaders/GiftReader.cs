/*
 * Registers the gift fields that lookups can read by name, so a format placeholder such as "{Batch
 * Number}" or "{Post Date}" pulls that value from a Gift.
 */
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups.ModelReaders
{
	internal class GiftReader : ModelDataReader<Gift>
	{
		public GiftReader(
			ILogger logger
		) : base(logger)
		{
		}

		/// <summary>
		/// These names are the exact keys, spaces included, matched case-insensitively by the base
		/// class, which calls this once from its constructor.
		/// </summary>
		protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
		{
			mappings.Add("Amount", m => m.Amount);
			mappings.Add("Batch Number", m => m.BatchNumber);
			mappings.Add("Batch Prefix", m => m.BatchPrefix);
			mappings.Add("Constituency", m => m.Constituency);
			mappings.Add("Constituent Id", m => m.ConstituentId);
			mappings.Add("Date", m => m.Date);
			mappings.Add("Gift Status", m => m.GiftStatus);
			mappings.Add("Id", m => m.Id);
			mappings.Add("Lookup Id", m => m.LookupId);
			mappings.Add("Origin", m => m.Origin);
			mappings.Add("Post Date", m => m.PostDate);
			mappings.Add("Post Status", m => m.PostStatus);
			mappings.Add("Reference", m => m.Reference);
			mappings.Add("Subtype", m => m.Subtype);
			mappings.Add("Type", m => m.Type);
		}
	}
}
