/*
 * Holds the account class codes as string constants; nothing in this class converts or checks
 * them.
 */
namespace PriraTor.Connectors.Xero.Library.Model
{
    public class AccountClassTypes
    {
        public const string Asset = "ASSET";
        public const string Equity = "EQUITY";
        public const string Expense = "EXPENSE";
        public const string Liability = "LIABILITY";
        public const string Revenue = "REVENUE";
    }
}
