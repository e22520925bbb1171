/*
 * Maps credit note type codes to the SDK's CreditNote type enum, ignoring case, and throws for any
 * code it does not recognise.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class CreditNoteTypeNames
    {
        public const string AccountsPayable = "ACCPAYCREDIT";
        public const string AccountsReceivable = "ACCRECCREDIT";

        public static global::Xero.NetStandard.OAuth2.Model.CreditNote.TypeEnum ToEnum(string input_value)
        {
            if (!string.IsNullOrEmpty(input_value))
            {
                // ToUpper lets lower-case or mixed-case input such as "accpaycredit" match the
                // upper-case constants.
                switch (input_value.ToUpper())
                {
                    case CreditNoteTypeNames.AccountsPayable:
                        return global::Xero.NetStandard.OAuth2.Model.CreditNote.TypeEnum.ACCPAYCREDIT;

                    case CreditNoteTypeNames.AccountsReceivable:
                        return global::Xero.NetStandard.OAuth2.Model.CreditNote.TypeEnum.ACCRECCREDIT;
                }
            }

            // Null, empty and unknown names all end here.
            throw new Exception("Unknown credit note type name: " + input_value);
        }
    }
}
