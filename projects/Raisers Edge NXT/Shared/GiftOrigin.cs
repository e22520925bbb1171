/*
 * Reads and writes a gift's origin as a flat JSON object with "name" and "source-id" keys, the
 * format that gift lookup parses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Shared
{
	class GiftOrigin
	{
		public string Name { get; set; }

		public string SourceId { get; set; }

		public string ToJson()
		{
			var tempDict = new Dictionary<string, string>()
			{
				{ "name", Name},
				{ "source-id", SourceId}
			};

			// For example, Name "PriraTor" and SourceId "42" serialise to
			// {"name":"PriraTor","source-id":"42"}.
			return JsonConvert.SerializeObject(tempDict);
		}

		public static GiftOrigin FromJson(string json)
		{
			var tempDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);

			var giftOrigin = new GiftOrigin();

			// A key missing from the JSON leaves its property null, and any extra keys are
			// ignored.
			if (tempDict.ContainsKey("name"))
			{
				giftOrigin.Name = tempDict["name"];
			}
			if (tempDict.ContainsKey("source-id"))
			{
				giftOrigin.SourceId = tempDict["source-id"];
			}
		   
			return giftOrigin;
		}
	}
}
