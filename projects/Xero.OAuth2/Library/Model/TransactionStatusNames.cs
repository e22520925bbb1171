/*
 * Turns bank transaction status codes into the SDK's BankTransaction status enum. Only AUTHORISED
 * and DELETED are recognised, ignoring case, and every other value throws.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class TransactionStatusNames
    {
        public const string Authorised = "AUTHORISED";
        public const string Deleted = "DELETED";

        public static global::Xero.NetStandard.OAuth2.Model.BankTransaction.StatusEnum ToEnum(string input_value)
        {
            if (!string.IsNullOrEmpty(input_value))
            {
                switch (input_value.ToUpper())
                {
                    case TransactionStatusNames.Authorised:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.StatusEnum.AUTHORISED;

                    case TransactionStatusNames.Deleted:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.StatusEnum.DELETED;
                }
            }

            // Null or empty input skips the switch and also fails here, so callers get an
            // exception rather than a default status.
            throw new Exception("Unknown transaction status name: " + input_value);
        }
    }
}
