/*
 * Turns a 19-character gift barcode into a GiftBarcode holding constituent and fund IDs plus
 * either an appeal ID or a package ID. Parse checks the length and reads the first character to
 * pick a layout. Both layouts read the same three numeric ranges and a trailing check digit
 * through GiftBarcodeUtil, which validates the digit against the three IDs before the result is
 * built. Every result is typed as a pledge.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities
{
    internal class AppealBarcodeParser
    {
        /// <summary>
        /// Rejects null or empty input with ArgumentNullException and any other length with
        /// ArgumentException, so the layout methods can rely on exactly 19 characters. For example,
        /// 'A' followed by 18 digits goes to the appeal layout, while a 19-character value starting
        /// with 'B' fails at the prefix check.
        /// </summary>
        public GiftBarcode Parse(IContext context, string barcode_value)
        {
            if (string.IsNullOrEmpty(barcode_value))
            {
                throw new ArgumentNullException(nameof(barcode_value));
            }

            if (barcode_value.Length != 19)
            {
                throw new ArgumentException(
                    $"Appeal barcode value '{barcode_value}' is invalid. Must be 19 characters long", nameof(barcode_value));
            }

            switch (barcode_value[0])
            {
                case 'A':
                    context.Logger.LogInformation("Parsing using Appeal Barcode Layout (with Appeal ID)");
                    return AppealLayout(context, barcode_value);
                case 'K':
                    context.Logger.LogInformation("Parsing using Appeal Barcode Layout (with Package ID)");
                    return PackageLayout(context, barcode_value);
                default:
                    throw new ArgumentException(
                        $"Appeal barcode value '{barcode_value}' prefix is not supported. Must be either A or K.", nameof(barcode_value));
            }
        }

        private GiftBarcode AppealLayout(IContext context, string barcode_value)
        {
            // Parse barcode value and extract Id values for: Constituent, Fund and Appeal
            // Barcode value must start with an 'A' character to denote Appeal Barcode layout
            List<int> id_values = new List<int>
            {
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 2, 8),
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 9, 13),
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 14, 18)
            };
            // The single-character range 19 to 19 reads the last character as the check digit.
            // ValidateCheckDigit runs before the GiftBarcode is built, so the object is created
            // only after validation returns.
            int check_digit = GiftBarcodeUtil.ExtractNumber(context, barcode_value, 19, 19);
            GiftBarcodeUtil.ValidateCheckDigit(context, barcode_value, id_values, check_digit);

            return new GiftBarcode
            {
                ConstituentId = id_values[0],
                FundId = id_values[1],
                AppealId = id_values[2],
                Type = "Pledge"
            };
        }

        private GiftBarcode PackageLayout(IContext context, string barcode_value)
        {
            // Parse barcode value and extract Id values for: Constituent, Fund and Package
            // Barcode value must start with an 'K' character to denote Kit (Package) Barcode layout
            List<int> id_values = new List<int>
            {
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 2, 8),
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 9, 13),
                GiftBarcodeUtil.ExtractNumber(context, barcode_value, 14, 18)
            };
            int check_digit = GiftBarcodeUtil.ExtractNumber(context, barcode_value, 19, 19);
            GiftBarcodeUtil.ValidateCheckDigit(context, barcode_value, id_values, check_digit);

            // Uses the same ranges as the appeal layout, but the third ID goes into PackageId
            // instead of AppealId.
            return new GiftBarcode
            {
                ConstituentId = id_values[0],
                FundId = id_values[1],
                PackageId = id_values[2],
                Type = "Pledge"
            };
        }

    }
}
