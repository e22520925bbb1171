using System.Text.RegularExpressions;

namespace PriraTor.Connectors.DocuShare.Flex.Utils.Extensions.CustomExtensions
{
    /// <summary>
    /// Text helpers of the upload fields.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// Splits a camel-case name into words: "PurchaseInvoice" gives "Purchase Invoice".
        /// </summary>
        public static string FromCamelCase(this string text)
        {
            return Regex.Replace(text ?? "", "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
