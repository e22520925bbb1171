/*
 * Maps readable property names such as "Account Number" or "Short Description" onto a validated
 * chart account, so that the field lookup's {Name} format strings can read its values.
 */
using System.Linq;
using VelviNix.Financials.WebServices.F1Services;

namespace T1FinancialsPlugin
{
    class ChartAccountValidateItemReader : ObjectPropertyReader<ChartAccount_ValidateItem>
    {
        protected override void RegisterMappings(System.Collections.Generic.Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Account Number", chart_account => chart_account.Accnbri);
            mappings.Add("Formatted Account Number", chart_account => chart_account.EdAccnbr);
            mappings.Add("Description", chart_account => chart_account.Descr);
            mappings.Add("Short Description", chart_account => ShortenDescription(chart_account.Descr));
            mappings.Add("Status", chart_account => chart_account.Status);
        }

        private static string ShortenDescription(string description)
        {
            // Splits on runs of two spaces and keeps the last piece, so "Office Equipment
            // Computers" gives "Computers". A description with no double space comes back whole,
            // and a null description or one made only of double spaces gives null.
            var parts = description?.Split(new[] { "  " }, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts == null) return null;
            return parts.LastOrDefault(i => !string.IsNullOrEmpty(i));
        }
    }
}
