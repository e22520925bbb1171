/*
 * Defines the three post status strings as constants, and All returns them in a new array on each
 * read.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
	internal static class PostStatusTypes
	{
		public const string POSTED = "Posted";
		public const string NOT_POSTED = "NotPosted";
		public const string DO_NOT_POST = "DoNotPost";

		public static IEnumerable<string> All => new[] {
			POSTED, NOT_POSTED, DO_NOT_POST,
		};
	}
}
