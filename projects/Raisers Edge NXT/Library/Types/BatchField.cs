/*
 * A plain data holder for a batch field: a name, a number, optional sequence and object
 * identifiers, and a hidden flag.
 */
using Microsoft.Extensions.Logging;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Types
{
	[Obfuscation(Exclude = true)]
	class BatchField
	{
		public string FieldName { get; set; }
		public int FieldNumber { get; set; }
		/// <summary>
		/// These three are nullable, so null means not set, which is distinct from zero.
		/// </summary>
		public int? Sequence { get; set; }
		public int? ObjectId { get; set; }
		public int? ObjectSequence { get; set; }
		public bool IsHidden { get; set; }
	}
}
