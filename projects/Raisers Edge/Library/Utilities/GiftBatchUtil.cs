/*
 * Fills fields of a gift split object (appeal, package, campaign, fund) and supplies parsing
 * helpers for gift batch input. Each setter either writes the caller's ID unchanged or loads the
 * record through a wrapper and writes its description, depending on flags read from the session's
 * utility code. All writes go through SetSplitGiftField, so every value assigned is logged first.
 * The other helpers read batch field metadata, normalise card expiry dates, split cheque MICR
 * lines for three countries and map country codes. The class keeps no state between calls.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Logging;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Common.Converters;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities
{
    internal static class GiftBatchUtil
    {
        /// <summary>
        /// The single write point for split fields: field_name is used only in the log line, and
        /// the assignment goes through the split's indexer keyed by field_id.
        /// </summary>
        public static void SetSplitGiftField(ILogger logger, CGiftSplit split_data, EGiftSplitFields field_id, string field_name, object field_value)
        {
            logger.LogInformation("Setting split field: {0}={1}", field_name, field_value);
            split_data[field_id] = field_value;
        }

        /// <summary>
        /// When the appeal short-description flag is set, or appeal_id is null or empty, both IDs
        /// are written as given, even a null package_id, and nothing is loaded. Otherwise the
        /// appeal is loaded by ID and its description is written.
        /// </summary>
        public static void SetAppealAndPackageById(ILogger logger, RESession session, CGiftSplit split_data, string appeal_id, string package_id = null)
        {
            if (session.UtilityCode.AppealUseShortDesc() || string.IsNullOrEmpty(appeal_id) == true)
            {
                SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Appeal, "Appeal", appeal_id);
                SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Package, "Package", package_id);
                return;
            }

            logger.LogInformation("Resolving description for Appeal: ID=" + appeal_id);

            // The package lookup stays inside the using block because it needs appeal.RecordId,
            // and the wrapper is disposed when the block ends.
            using (Wrappers.Appeal appeal = new Wrappers.Appeal(logger, session))
            {
                appeal.LoadById(appeal_id);
                GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Appeal, "Appeal", appeal.Description);

                // In this branch an empty package_id leaves the package field untouched rather
                // than clearing it.
                if (string.IsNullOrEmpty(package_id) == false)
                {
                    logger.LogInformation("Resolving record id for Package: ID=" + package_id);
                    // The appeal's RecordId is a string here, so int.Parse throws if it is not a
                    // plain integer.
                    int package_record_id = ((IBBUtilityCode)session.REServices).GetPackageID(int.Parse(appeal.RecordId), package_id, true, false);

                    logger.LogInformation($"Resolving description for Package: RecordID={package_record_id}");
                    string package_description = ((IBBUtilityCode)session.REServices).GetPackageDescription(package_record_id, false);
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Package, "Package", package_description);
                }
            }
        }

        /// <summary>
        /// Always loads the appeal by record ID, even when the short-description flag is set,
        /// because the ID to write is only known after loading.
        /// </summary>
        public static void SetAppealByRecordId(ILogger logger, RESession session, CGiftSplit split_data, int record_id)
        {
            using (Wrappers.Appeal appeal = new Wrappers.Appeal(logger, session))
            {
                logger.LogInformation("Getting Appeal by Record ID: {0}", record_id);
                appeal.LoadByRecordId(record_id);

                if (session.UtilityCode.AppealUseShortDesc())
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Appeal, "Appeal", appeal.Id);
                else
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Appeal, "Appeal", appeal.Description);
            }
        }

        /// <summary>
        /// Same pattern as SetAppealAndPackageById without the package step: the raw ID is written
        /// when the campaign flag is set or the ID is empty, otherwise the loaded description is
        /// written.
        /// </summary>
        public static void SetCampaignById(ILogger logger, RESession session, CGiftSplit split_data, string campaign_id)
        {
            if (session.UtilityCode.CampaignUseShortDesc() || string.IsNullOrEmpty(campaign_id) == true)
            {
                SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Campaign, "Campaign", campaign_id);
                return;
            }

            logger.LogInformation("Resolving description for Campaign: Id=" + campaign_id);

            using (Wrappers.Campaign campaign = new Wrappers.Campaign(logger, session))
            {
                campaign.LoadById(campaign_id);
                GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Campaign, "Campaign", campaign.Description);
            }
        }

        /// <summary>
        /// Mirrors SetCampaignById for funds, keyed on the fund short-description flag.
        /// </summary>
        public static void SetFundById(ILogger logger, RESession session, CGiftSplit split_data, string fund_id)
        {
            if (session.UtilityCode.FundUseShortDesc() || string.IsNullOrEmpty(fund_id) == true)
            {
                SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Fund, "Fund", fund_id);
                return;
            }

            logger.LogInformation("Resolving description for Fund: ID=" + fund_id);

            using (Wrappers.Fund fund = new Wrappers.Fund(logger, session))
            {
                fund.LoadById(fund_id);
                GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Fund, "Fund", fund.Description);
            }
        }

        /// <summary>
        /// Record-ID counterpart of SetFundById: the fund is loaded first, then either its Id or
        /// its Description is written.
        /// </summary>
        public static void SetFundByRecordId(ILogger logger, RESession session, CGiftSplit split_data, int record_id)
        {
            using (Wrappers.Fund fund = new Wrappers.Fund(logger, session))
            {
                logger.LogInformation("Getting Fund by Record ID: {0}", record_id);
                fund.LoadByRecordId(record_id);

                if (session.UtilityCode.FundUseShortDesc())
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Fund, "Fund", fund.Id);
                else
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Fund, "Fund", fund.Description);
            }
        }

        /// <summary>
        /// Chooses which package text to write from the appeal flag, not a package flag. The second
        /// argument to GetPackageDescription follows that flag: true for the short name, false for
        /// the description.
        /// </summary>
        public static void SetAppealPackageByRecordId(ILogger logger, RESession session, CGiftSplit split_data, int package_record_id)
        {
            try
            {
                logger.LogInformation($"Getting Appeal Record ID for Package: {package_record_id}");
                int appeal_record_id = ((IBBUtilityCode)session.REServices).GetAppealForPackage(package_record_id);

                if (session.UtilityCode.AppealUseShortDesc())
                {
                    logger.LogInformation($"Resolving short name for Package: RecordID={package_record_id}");
                    string description = ((IBBUtilityCode)session.REServices).GetPackageDescription(package_record_id, true);
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Package, "Package", description);
                }
                else
                {
                    logger.LogInformation($"Resolving description for Package: RecordID={package_record_id}");
                    string description = ((IBBUtilityCode)session.REServices).GetPackageDescription(package_record_id, false);
                    GiftBatchUtil.SetSplitGiftField(logger, split_data, EGiftSplitFields.GIFTSPLIT_fld_Package, "Package", description);
                }
            }
            catch (Exception exception)
            {
                // The exception is logged with its full text, then rethrown with a bare throw so
                // callers still see the original stack trace.
                logger.LogWarning(exception, exception.ToString());
                throw;
            }
        }

        /// <summary>
        /// Linear scan that reads each batch field's metadata and compares the four identity
        /// properties. FieldName, IsHidden and Sequence are ignored, and an empty collection
        /// returns false. The nullable ObjectId and ObjectSequence compare equal when both are
        /// null.
        /// </summary>
        public static bool Contains(CBatchFields batch_fields, Types.BatchField field_info)
        {
            foreach (CBatchField batch_field in batch_fields)
            {
                Types.BatchField field = ReadBatchFieldInfo(batch_field);

                if (field_info.MetaObjectId == field.MetaObjectId &&
                    field_info.FieldNumber == field.FieldNumber &&
                    field_info.ObjectId == field.ObjectId &&
                    field_info.ObjectSequence == field.ObjectSequence)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a BatchField description from a raw batch field. The meta object ID is read as an
        /// integer and cast to the bbMetaObjects enum.
        /// </summary>
        public static Types.BatchField ReadBatchFieldInfo(CBatchField batch_field)
        {
            Types.BatchField batch_field_info = new Types.BatchField
            {
                FieldName = Convert.ToString(batch_field[EBatchFieldFields.BatchField_fld_FieldName]),
                FieldNumber = Convert.ToInt32(batch_field[EBatchFieldFields.BatchField_fld_FieldNumber]),
                MetaObjectId = (bbMetaObjects)Convert.ToInt32(batch_field[EBatchFieldFields.BatchField_fld_MetaObjectId]),
                IsHidden = VariantBool.ToBool(Convert.ToInt16(batch_field[EBatchFieldFields.BatchField_fld_Hidden])),
            };

            // Sequence, ObjectId and ObjectSequence are read as strings so a blank value can
            // become null. Any non-empty value must be numeric, or Convert.ToInt32 throws a
            // FormatException.
            object sequence = Convert.ToString(batch_field[EBatchFieldFields.BatchField_fld_Sequence]);
            batch_field_info.Sequence = string.IsNullOrEmpty((string)sequence) == false ? (int?)Convert.ToInt32(sequence) : null;

            object objectId = Convert.ToString(batch_field[EBatchFieldFields.BatchField_fld_ObjectID]);
            batch_field_info.ObjectId = string.IsNullOrEmpty((string)objectId) == false ? (int?)Convert.ToInt32(objectId) : null;

            object objectSequence = Convert.ToString(batch_field[EBatchFieldFields.BatchField_fld_ObjectSequence]);
            batch_field_info.ObjectSequence = string.IsNullOrEmpty((string)objectSequence) == false ? (int?)Convert.ToInt32(objectSequence) : null;

            return batch_field_info;
        }

        /// <summary>
        /// Expands a four-digit month/year to MM/20YY. The pattern allows any single character or
        /// none between the pairs, so "0825", "08/25" and "08-25" all become "08/2025". Null,
        /// "8/25" or "08/2025" do not match and are returned unchanged.
        /// </summary>
        public static string CompleteExpiryDate(ILogger logger, string expiry_date)
        {
            if (Regex.IsMatch(expiry_date ?? string.Empty, @"^\d{2}.?\d{2}$", RegexOptions.IgnoreCase) == true)
            {
                logger.LogInformation("Expiry date before: {0}", expiry_date);
                expiry_date = Regex.Replace(expiry_date, @"^(\d{2}).?(\d{2})$", "$1/20$2", RegexOptions.IgnoreCase);
                logger.LogInformation("Expiry date after: {0}", expiry_date);
            }

            return expiry_date;
        }
        /// <summary>
        /// The outputs start as empty strings, so a null or empty MICR returns three empty values
        /// without checking the country. An unsupported country only throws when a MICR value is
        /// present.
        /// </summary>
        public static void SplitChequeMicr(ILogger logger, CountryCodes country_code, string micr_value, out string cheque_number, out string bank_code, out string account_number)
        {
            cheque_number = "";
            bank_code = "";
            account_number = "";

            if (string.IsNullOrEmpty(micr_value) == false)
            {
                logger.LogInformation($"Splitting cheque MICR value: {micr_value} (Country Code={country_code})");

                switch (country_code)
                {
                    case CountryCodes.AU:
                        {
                            // Example: "C012345C062D000A1234D5678C" gives cheque "012345", bank
                            // "062-000" and account "1234-5678", because the D separators are
                            // replaced with dashes.
                            Match match = Regex.Match(micr_value, @"^C(?<reference>\d+)C(?<transit>\d{3}D\d{3})A(?<account>[0-9D ]+)C", RegexOptions.IgnoreCase);

                            if (match.Success == false)
                                throw new Exception("Invalid MICR value detected, expecting format:\n\nC99999C999D999A99999C\nOr\nC99999C999D999A99D99999C");

                            cheque_number = match.Groups["reference"].Value ?? string.Empty;
                            bank_code = (match.Groups["transit"].Value ?? string.Empty).Replace("D", "-");
                            account_number = (match.Groups["account"].Value ?? string.Empty).Replace("D", "-");

                            break;
                        }
                    case CountryCodes.NZ:
                        {
                            // Example: "C123456C123456A1234567D001" gives cheque "123456", bank
                            // "123456" and account "1234567-001". The optional second C-group
                            // needs 6 to 12 digits followed by C, so here it backtracks and is
                            // skipped. The account group is optional, so a match can leave
                            // account_number empty.
                            Match match = Regex.Match(micr_value, @"^C(?<reference>\d{1,12})(C(?<analysis>\d{6,12}))? ?C(?<transit>\d{6})A ?(?<account>\d{7}(D\d{1,3})?)?", RegexOptions.IgnoreCase);

                            if (match.Success == false)
                                throw new Exception("Invalid MICR value detected, expecting format:\n\nC999999C999999A9999999\nOr\nC999999C999999A9999999D999");

                            cheque_number = match.Groups["reference"].Value ?? string.Empty;
                            bank_code = match.Groups["transit"].Value ?? string.Empty;
                            account_number = (match.Groups["account"].Value ?? string.Empty).Replace("D", "-");

                            // A matched transit is six digits, so "123456" becomes "123-456".
                            if (bank_code.Length > 3)
                            {
                                logger.LogInformation("Inserting dash into bank code: " + bank_code);
                                bank_code = bank_code.Insert(3, "-");
                            }

                            break;
                        }
                    case CountryCodes.US:
                        {
                            // First form: transit, account, then an optional 4 to 6 digit cheque
                            // number. For example, "A123456789A12345678C1001" gives bank
                            // "123456789", account "12345678" and cheque "1001". If the trailing
                            // digits are absent, cheque_number stays empty.
                            Match match = Regex.Match(micr_value, @"^A(?<transit>\d{9})A(?<account>[0-9D ]{1,11})C(?<reference>\d{4,6})?", RegexOptions.IgnoreCase);

                            if (match.Success == false)
                            {
                                // The fallback form puts the cheque number first and is not
                                // anchored, so it may match later in the string. For example,
                                // "C001001CA123456789A12345678C" gives cheque "001001", bank
                                // "123456789" and account "12345678".
                                match = Regex.Match(micr_value, @"C(?<reference>\d{6})C ?A(?<transit>\d{9})A(?<account>[0-9D ]{1,11})C", RegexOptions.IgnoreCase);

                                if (match.Success == false)
                                    throw new Exception("Invalid MICR value detected, expecting format:\n\nC999999CA999999999A99999999999C\nOr\nA999999999A99999999999C999999");
                            }

                            cheque_number = match.Groups["reference"].Value ?? string.Empty;
                            bank_code = match.Groups["transit"].Value ?? string.Empty;
                            account_number = (match.Groups["account"].Value ?? string.Empty).Replace("D", "-");

                            break;
                        }
                    default:
                        throw new Exception($"Cheque country code '{country_code}' is not supported");
                }

                logger.LogInformation("ChequeNo=" + cheque_number + "; BSB=" + bank_code + "; AccountNo=" + account_number);
            }
        }

        /// <summary>
        /// Null or empty defaults to AU. Matching ignores case after upper-casing, so "nzl" maps to
        /// NZ. Whitespace is not trimmed, so " AU" or any other code such as "GB" throws.
        /// </summary>
        public static CountryCodes CountryCodeToEnum(string country_code)
        {
            if (string.IsNullOrEmpty(country_code))
                return CountryCodes.AU;

            switch (country_code.ToUpperInvariant())
            {
                case "AU":
                case "AUS":
                    return CountryCodes.AU;
                case "NZ":
                case "NZL":
                    return CountryCodes.NZ;
                case "US":
                case "USA":
                    return CountryCodes.US;
                default:
                    throw new Exception($"Unable to convert country code '{country_code}' to enum, value not supported");
            }
        }

        /// <summary>
        /// Maps the three supported enum values to English country names. Any other value throws.
        /// </summary>
        public static string CountryCodeToName(CountryCodes country_code)
        {
            switch (country_code)
            {
                case CountryCodes.AU:
                    return "Australia";
                case CountryCodes.NZ:
                    return "New Zealand";
                case CountryCodes.US:
                    return "United States";
                default:
                    throw new Exception($"Unable to get country name from code {country_code}, value not supported");
            }

        }
    }
}
