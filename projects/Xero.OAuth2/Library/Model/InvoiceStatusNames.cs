/*
 * Converts invoice status codes to the SDK's Invoice status enum. The input is upper-cased and
 * compared against the six status constants, and any other value, including null or empty, raises
 * an exception that names the input.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class InvoiceStatusNames
    {
        public const string Draft = "DRAFT";
        public const string Submitted = "SUBMITTED";
        public const string Deleted = "DELETED";
        public const string Authorised = "AUTHORISED";
        public const string Paid = "PAID";
        public const string Voided = "VOIDED";

        /// <summary>
        /// Each constant's text is the case label that selects its enum member, so changing a
        /// constant's value changes which input is accepted.
        /// </summary>
        public static global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum ToEnum(string input_value)
        {
            if (!string.IsNullOrEmpty(input_value))
            {
                // ToUpper uses the current culture, so "paid" and "Paid" both yield PAID.
                switch (input_value.ToUpper())
                {
                    case InvoiceStatusNames.Draft:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.DRAFT;

                    case InvoiceStatusNames.Submitted:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.SUBMITTED;

                    case InvoiceStatusNames.Deleted:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.DELETED;

                    case InvoiceStatusNames.Authorised:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.AUTHORISED;

                    case InvoiceStatusNames.Paid:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.PAID;

                    case InvoiceStatusNames.Voided:
                        return global::Xero.NetStandard.OAuth2.Model.Invoice.StatusEnum.VOIDED;
                }
            }

            // For null input the message ends with an empty name, because concatenating null adds
            // nothing.
            throw new Exception("Unknown invoice status name: " + input_value);
        }
    }
}
