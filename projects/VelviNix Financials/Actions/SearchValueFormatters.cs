using System.Globalization;

namespace PriraTor.Connectors.VelviNix.Financials.Actions
{
    /// <summary>
    /// Turns search values as entered into the form the lists hold.
    /// </summary>
    internal static class SearchValueFormatters
    {
        /// <summary>
        /// An amount in the user's format (symbol and separators allowed) as a plain invariant number; other text as it is.
        /// </summary>
        public static string Currency(string value)
            => decimal.TryParse(value, NumberStyles.Currency, CultureInfo.CurrentCulture, out var amount) ? amount.ToString(CultureInfo.InvariantCulture) : value;
    }
}
