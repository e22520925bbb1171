/*
 * Looks up one gift on a constituent by the source id stored in its origin JSON. ExecuteAsync
 * walks the constituent's gift list through a VirtualCollection that passes offset and limit to
 * GiftlistAsync, and fetches each listed gift in full with GiftGetAsync. It then hands each gift
 * to IsMatch, which parses the origin with GiftOrigin.FromJson and accepts it only when the name
 * is "PriraTor" and the source id agrees, ignoring case. The first match is returned.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Shared;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library
{
	class FindGiftByConstituentAndOriginSourceId
	{
		private readonly ILogger _logger;

		private readonly GiftClient _giftClient;

		public FindGiftByConstituentAndOriginSourceId(ILogger logger,
													  GiftClient gift_client)
		{
			_logger = logger;
			_giftClient = gift_client;
		}

		public async Task<Gift> ExecuteAsync(string constituent_record_id,
											 string source_id)
		{
			_logger.LogInformation("Searching for gift record with origin source id '{0}' on constituent id '{1}'", source_id, constituent_record_id);

			var virtualCollection = new VirtualCollection<Gift>((offset, limit) =>
				_giftClient.GiftlistAsync(null, null, null, constituent_record_id, null, null, limit, offset), 50);

			foreach (var item in virtualCollection)
			{
				// Only the listed item's Id is used here, so every gift checked costs one extra
				// GiftGetAsync call, and IsMatch sees only the fetched record.
				var gift = await _giftClient.GiftGetAsync(item.Id).ConfigureAwait(false);
				if (IsMatch(gift, source_id))
				{
					return gift;
				}
			}
			// Reached when the list is empty or no gift matched, so callers must handle null.
			return null;
		}

		private bool IsMatch(Gift gift,
							 string source_id)
		{
			// Gifts with a null or empty origin are skipped before any parsing is tried.
			if (String.IsNullOrEmpty(gift.Origin))
			{
				_logger.LogDebug("Ignoring gift {0} - it has no origin defined", gift.Id);
				return false;
			}

			try
			{
				_logger.LogDebug("Gift {0} origin JSON = {1}", gift.Id, gift.Origin);

				var giftOrigin = GiftOrigin.FromJson(gift.Origin);
				// The name comparison is ordinal and case-sensitive, unlike the source id
				// comparison below.
				if (String.Equals(giftOrigin.Name, "PriraTor"))
				{
					if (String.Equals(giftOrigin.SourceId, source_id, StringComparison.CurrentCultureIgnoreCase))
					{
						_logger.LogInformation("Gift {0} has matching origin name and source id", gift.Id);
						return true;
					}
					_logger.LogDebug("Ignoring gift {0} - source id does not match", gift.Id);
				}
				else
				{
					_logger.LogDebug("Ignoring gift {0} - origin name does not match", gift.Id);
				}
			}
			catch (Exception ex)
			{
				// Any failure while parsing, such as malformed origin JSON, is logged as a warning
				// and counts as no match, so one bad origin does not end the search.
				_logger.LogWarning(ex, ex.ToString());
			}
			return false;
		}
	}
}
