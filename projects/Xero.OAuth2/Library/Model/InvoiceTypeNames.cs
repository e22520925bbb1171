/*
 * Converts the accounts payable and accounts receivable invoice type codes to the SDK's Invoice
 * type enum, upper-casing the input first so that case is ignored.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class InvoiceTypeNames
    {
        public const string AccountsPayable = "ACCPAY";
        public const string AccountsReceivable = "ACCREC";

        public static global::Xero.NetStandard.OAuth2.Model.Invoice.TypeEnum ToEnum(string input_value)
        {
            if (!string.IsNullOrEmpty(input_value))
            {
                switch (input_value.ToUpper())
                {
                    case InvoiceTypeNames.AccountsPayable:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.TypeEnum.ACCPAY;

                    case InvoiceTypeNames.AccountsReceivable:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.TypeEnum.ACCREC;
                }
            }

            // Anything other than ACCPAY or ACCREC, including null or empty input, throws with the
            // rejected value in the message.
            throw new Exception("Unknown invoice type name: " + input_value);
        }
    }
}
