/*
 * Decodes a 19-character phonathon pledge barcode into a GiftBarcode whose Type is "Pledge". Parse
 * rejects null, empty or wrongly sized input, then picks a layout from the character at index 13.
 * Each layout reads three ids and a final check digit through GiftBarcodeUtil.ExtractNumber and
 * passes them to GiftBarcodeUtil.ValidateCheckDigit before copying the ids into the result.
 */
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.Sdk.Client;
using System;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities
{
    internal class PhonathonBarcodeParser
    {
        public GiftBarcode Parse(IContext context, string barcode_value)
        {
            // Null and empty both raise ArgumentNullException; the length test that follows
            // guarantees index 13 exists before it is read.
            if (string.IsNullOrEmpty(barcode_value))
            {
                throw new ArgumentNullException("barcode_value");
            }

            if (barcode_value.Length != 19)
            {
                throw new ArgumentException(string.Format("Phonathon barcode value '{0}' is invalid. Must be 19 characters long", barcode_value), "barcode_value");
            }

            // The test ignores case, so 'p' or 'P' selects the package layout, and every other
            // character, digits included, falls through to the appeal layout.
            if (char.ToUpperInvariant(barcode_value[13]) == 'P')
            {
                context.Logger.LogInformation("Parsing using Phonathon Barcode Layout (with Package ID)");
                return PackageLayout(context, barcode_value);
            }

            context.Logger.LogInformation("Parsing using Phonathon Barcode Layout (with Appeal ID)");
            return AppealLayout(context, barcode_value);
        }

        private GiftBarcode AppealLayout(IContext context, string barcode_value)
        {
            var ids = new System.Collections.Generic.List<int>();
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 2, 8));  // ConstituentId
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 9, 13)); // FundId
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 14, 18)); // AppealId
            int check_digit = GiftBarcodeUtil.ExtractNumber(context, barcode_value, 19, 19); //Check Digit

            GiftBarcodeUtil.ValidateCheckDigit(context, barcode_value, ids, check_digit);

            return new GiftBarcode
            {
                ConstituentId = ids[0],
                FundId = ids[1],
                AppealId = ids[2],
                Type = "Pledge",
            };
        }

        private GiftBarcode PackageLayout(IContext context, string barcode_value)
        {
            var ids = new System.Collections.Generic.List<int>();
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 2, 8));  // ConstituentId
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 9, 13)); // FundId
            // Starts one position later than the appeal id in AppealLayout but ends at the same
            // position, so the package id spans one position fewer.
            ids.Add(GiftBarcodeUtil.ExtractNumber(context, barcode_value, 15, 18)); // PackageId
            int check_digit = GiftBarcodeUtil.ExtractNumber(context, barcode_value, 19, 19); //Check Digit

            GiftBarcodeUtil.ValidateCheckDigit(context, barcode_value, ids, check_digit);

            // AppealId is never assigned here and stays at its default of 0.
            return new GiftBarcode
            {
                ConstituentId = ids[0],
                FundId = ids[1],
                PackageId = ids[2],
                Type = "Pledge",
            };
        }
    }
}
