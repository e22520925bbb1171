/*
 * Holds the shared names used when uploading purchase invoices: labels for templates and for
 * header, payment, distribution, split, custom field, attachment and transaction code value
 * fields, the names of value types (alone and grouped into arrays), and the two attachment type
 * names. AttachmentTypeFromName turns one of those attachment type names into the accounts payable
 * AttachmentType enum. Every nested class and constant is protected, so only this class and
 * classes deriving from it can reach them.
 */
using System;
using Newtonsoft.Json;

namespace PriraTor.Connectors.FinancialEdgeNxt.Shared.Actions
{
    class PurchaseInvoiceUploadSharedBase
    {
        protected static class TemplateNames
        {
            public const string CUSTOM_FIELD = "Custom Field";

            public const string DISTRIBUTION = "Distribution";

            public const string SPLIT = "Split";

            public const string TRANSACTION_CODE_VALUE = "Transaction Code Value";
        }

        protected static class AttachmentFields
        {
            public const string Name = "Name";

            public const string Type = "Type";

            public const string MediaType = "Media Type";

            public const string Url = "Link URL";
        }

        /// <summary>
        /// CustomFieldFields.DATE and the outer DATE constant are both "Date", but one names a
        /// field and the other a value type, so the two must not be swapped just because the text
        /// matches.
        /// </summary>
        protected static class CustomFieldFields
        {
            public const string COMMENTS = "Comments";

            public const string DATE = "Date";

            public const string FIELD_NAME = "Field Name";

            public const string VALUE = "Value";
        }

        /// <summary>
        /// The same text recurs across these classes ("Amount" for header, distribution and split;
        /// "Name" and "Value" for attachments, custom fields and transaction code values), so a
        /// lookup is only right when it uses the class for the record actually being read.
        /// </summary>
        protected static class DistributionFields
        {
            public const string AccountNumber = "Account Number";

            public const string Description = "Description";

            public const string Amount = "Amount";

            public const string TypeCode = "Type Code";

            public const string SPLITS = "Splits";

            public const string CUSTOM_FIELDS = "Custom Fields";
        }

        protected static class DistributionSplitFields
        {
            public const string AccountClass = "Account Class";

            public const string Amount = "Amount";

            public const string Percent = "Percent";
            public const string ProjectId = "Project Id";

            public const string TRANSACTION_CODE_VALUES = "Transaction Code Values";
        }

        protected static class HeaderFields
        {
            public const string Amount = "Amount";

            public const string ApprovalStatus = "Approval Status";

            public const string CUSTOM_FIELDS = "Custom Fields";

            public const string Description = "Description";

            public const string DISTRIBUTIONS = "Distributions";

            public const string DueDate = "Due Date";

            public const string InvoiceId = "Invoice Id";

            public const string InvoiceDate = "Invoice Date";

            public const string InvoiceNumber = "Invoice Number";

            public const string Payment = "Payment";

            public const string PostDate = "Post Date";

            public const string PostStatus = "Post Status";

            public const string VendorId = "Vendor Id";
        }

        protected static class PaymentFields
        {
            public const string RemitTo = "Remit To";

            public const string PaymentMethod = "Payment Method";

            public const string PaidFrom = "Paid From";

            public const string HoldPayment = "Hold Payment";

            public const string CreateSeparatePayment = "Create Separate Payment";
        }

        protected static class TransactionCodeValueFields
        {
            public const string NAME = "Name";
            public const string VALUE = "Value";
        }

        /// <summary>
        /// These instance arrays may refer to the constants declared below because const values are
        /// fixed at compile time, so declaration order does not matter. ALL_FIELD_TYPES lists all
        /// six type names, and each other array holds exactly one.
        /// </summary>
        protected readonly string[] ALL_FIELD_TYPES = new[] { STRING, BOOLEAN, CURRENCY, DATE, DECIMAL, INTEGER };
        protected readonly string[] BOOLEAN_FIELD_TYPES = new[] { BOOLEAN };
        protected readonly string[] CURRENCY_FIELD_TYPES = new[] { CURRENCY };
        protected readonly string[] DATE_FIELD_TYPES = new[] { DATE };
        protected readonly string[] DECIMAL_FIELD_TYPES = new[] { DECIMAL };
        protected readonly string[] INTEGER_FIELD_TYPES = new[] { INTEGER };
        protected readonly string[] STRING_FIELD_TYPES = new[] { STRING };

        protected const string BOOLEAN = "Boolean";

        protected const string CURRENCY = "Currency";

        protected const string DECIMAL = "Decimal";

        protected const string STRING = "String";

        protected const string DATE = "Date";

        protected const string INTEGER = "Integer";

        /// <summary>
        /// These are the only two names AttachmentTypeFromName accepts.
        /// </summary>
        protected const string LINK_ATTACHMENT_TYPE = "Link";

        protected const string PHYSICAL_ATTACHMENT_TYPE = "Physical";

        /// <summary>
        /// The string switch compares exactly and is case-sensitive: "Link" gives
        /// AttachmentType.Link and "Physical" gives AttachmentType.Physical, while "link", an empty
        /// string or null falls to the default and throws ArgumentException naming the parameter
        /// "name".
        /// </summary>
        protected SkyApi.Models.AccountsPayable.AttachmentType AttachmentTypeFromName(string name)
        {
            switch (name)
            {
                case LINK_ATTACHMENT_TYPE:
                    return SkyApi.Models.AccountsPayable.AttachmentType.Link;

                case PHYSICAL_ATTACHMENT_TYPE:
                    return SkyApi.Models.AccountsPayable.AttachmentType.Physical;

                default:
                    throw new ArgumentException($"Attachment type '{name}' is not valid.", nameof(name));
            }
        }
    }
}
