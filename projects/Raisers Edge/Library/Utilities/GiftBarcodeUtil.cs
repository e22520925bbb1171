/*
 * Picks a gift barcode parser from the barcode's first character and offers helpers for reading
 * fixed-position fields. The extract helpers use 1-based inclusive positions and turn a field into
 * an integer, while ValidateCheckDigit compares a digit-sum check digit. Each helper logs through
 * the IContext logger, and every failure surfaces as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities
{
    static class GiftBarcodeUtil
    {
        internal const string CASH = "Cash";
        internal const string PLEDGE = "Pledge";

        static internal GiftBarcode Parse(IContext context, string barcode_value)
        {
            // Empty input throws ArgumentNullException the same as null, which also guards the
            // barcode_value[0] index below.
            if (string.IsNullOrEmpty(barcode_value)) {
                throw new ArgumentNullException("barcode_value");
            }
            // 'A' and 'K' share the appeal parser, while 'C' and 'P' get separate phonathon
            // parsers. Any other first character, lowercase included, throws.
            switch(barcode_value[0]) {
                case 'A':
                    return new AppealBarcodeParser().Parse(context, barcode_value);
                case 'K':
                    return new AppealBarcodeParser().Parse(context, barcode_value);
                case 'C':
                    return new PhonathonPaymentBarcodeParser().Parse(context, barcode_value);
                case 'P':
                    return new PhonathonBarcodeParser().Parse(context, barcode_value);
                default:
                    throw new ArgumentException($"Gift barcode value '{barcode_value}' prefix is not supported", "barcode_value");
            }
        }

        // Some gift barcodes have a leading 0.  eg. '00123'
        // We need to remove it for the RE API to accept it.
        static internal int ExtractNumber(IContext context, string barcode_value, int start_position, int end_position) {
            var item = ExtractItem(context, barcode_value, start_position, end_position);
            // At least one character is kept, so "000" reduces to "0" and parses as 0.
            while(item.Length > 1 && item[0] == '0') {
                item = item.Substring(1);
            }
            return int.Parse(item);
        }

        static internal string ExtractItem(IContext context, string barcode_value, int start_position, int end_position) {
            // Converts to Substring's 0-based start and length: start 3 and end 5 on "AB12345"
            // give Substring(2, 3), which is "123". Positions out of range throw
            // ArgumentOutOfRangeException.
            var adjusted_start = start_position - 1;
            var adjusted_length = end_position - start_position + 1;
            var value = barcode_value.Substring(adjusted_start, adjusted_length);

            context.Logger.LogDebug("Item Text={0}; StartPos={1}; EndPos={2}",
                value, start_position, end_position);

            return value;
        }

        static internal void ValidateCheckDigit(IContext context, string barcode_value, IEnumerable<int> components, int check_digit) {

            // Sums the decimal digits of all components, not the components themselves. Components
            // 12 and 7 give digits 1, 2 and 7, for a total of 10 and a remainder of 0.
            var sum = string.Join("", components.Select(component => component.ToString()))
                .Select(digit => int.Parse(digit.ToString()))
                .Sum();

            var remainder = sum % 10;

            context.Logger.LogDebug("Validating check digit {0} (Total={1}; Modulo=10; Remainder={2})",
                check_digit, sum, remainder);

            // A check_digit outside 0 to 9 can never equal the remainder, so it always throws.
            if (remainder != check_digit) {
                throw new Exception($"Barcode value '{barcode_value}' failed check digit validation");
            }
        }

    } // class : GiftBarcodeUtil

}
