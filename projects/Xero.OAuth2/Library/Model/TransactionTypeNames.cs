/*
 * Maps the eight bank transaction type codes to the SDK's BankTransaction type enum after
 * upper-casing the input, and throws for anything else. The hyphenated codes map to enum members
 * whose names leave out the hyphen.
 */
using System;

namespace PriraTor.Connectors.Xero.Library.Model
{
    public class TransactionTypeNames
    {
        public const string Receive = "RECEIVE";
        /// <summary>
        /// The code text keeps its hyphen and only the enum member name drops it, so input must
        /// include the hyphen: "receive-overpayment" matches, but "RECEIVEOVERPAYMENT" throws.
        /// </summary>
        public const string ReceiveOverpayment = "RECEIVE-OVERPAYMENT";
        public const string ReceivePrepayment = "RECEIVE-PREPAYMENT";
        public const string Spend = "SPEND";
        public const string SpendOverpayment = "SPEND-OVERPAYMENT";
        public const string SpendPrepayment = "SPEND-PREPAYMENT";
        public const string ReceiveTransfer = "RECEIVE-TRANSFER";
        public const string SpendTransfer = "SPEND-TRANSFER";

        public static global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum ToEnum(string input_value)
        {
            if (!string.IsNullOrEmpty(input_value))
            {
                // Case is ignored by upper-casing, but the input is not trimmed, so leading or
                // trailing spaces make a name unknown.
                switch (input_value.ToUpper())
                {
                    case TransactionTypeNames.Receive:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.RECEIVE;

                    case TransactionTypeNames.ReceiveOverpayment:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.RECEIVEOVERPAYMENT;

                    case TransactionTypeNames.ReceivePrepayment:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.RECEIVEPREPAYMENT;

                    case TransactionTypeNames.ReceiveTransfer:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.RECEIVETRANSFER;

                    case TransactionTypeNames.Spend:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.SPEND;

                    case TransactionTypeNames.SpendOverpayment:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.SPENDOVERPAYMENT;

                    case TransactionTypeNames.SpendPrepayment:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.SPENDPREPAYMENT;

                    case TransactionTypeNames.SpendTransfer:
                        return global::Xero.NetStandard.OAuth2.Model.BankTransaction.TypeEnum.SPENDTRANSFER;
                }
            }

            // Reached for null, empty or unmatched names; the message repeats the input so that
            // the caller can see which value was rejected.
            throw new Exception("Unknown transaction type name: " + input_value);
        }
    }
}
