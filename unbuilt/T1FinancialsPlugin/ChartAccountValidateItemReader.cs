/*
 * Exposes chosen fields of a ChartAccount_ValidateItem under display names, so the base reader can
 * fetch them by name when filling {Name} placeholders. "Short Description" is the only value
 * derived rather than copied.
 */
using System;
using System.Linq;
using T1FinancialsPlugin.F1Services;

namespace T1FinancialsPlugin
{
	class ChartAccountValidateItemReader: ObjectPropertyReader<ChartAccount_ValidateItem>
	{
		protected override void RegisterMappings(System.Collections.Generic.Dictionary<string, ObjectPropertyReader<ChartAccount_ValidateItem>.ReadPropertyDelegate> mappings)
		{
			mappings.Add("Account Number", (chart_account) => chart_account.Accnbri);
			mappings.Add("Formatted Account Number", (chart_account) => chart_account.EdAccnbr);
			mappings.Add("Description", (chart_account) => chart_account.Descr);
			mappings.Add("Short Description", (chart_account) => ShortenDescription(chart_account.Descr));
			mappings.Add("Status", (chart_account) => chart_account.Status);
		}
		/// <summary>
		/// Splits on two-space gaps and keeps the last non-empty piece. For example, "Cash  Petty
		/// Cash" gives "Petty Cash". A description with no double space comes back whole, and a
		/// null description gives null.
		/// </summary>
		private static string ShortenDescription(string description)
		{
			var descriptions = description?.Split(new[] {"  "}, StringSplitOptions.RemoveEmptyEntries);
			return descriptions?.LastOrDefault(i => !string.IsNullOrEmpty(i));
		}


	}
}
