/*
 * Loads and creates a constituent's financial account records through COM objects created from
 * fixed class IDs and bound to the caller's RESession context. LoadConstituentFinancials walks a
 * collection object and maps each entry's string fields into Financial values, parsing the numeric
 * ones. AddFinancial fills one new object through UpdateField, validates it, saves it and copies
 * the generated ID back. Once initialised, each COM object, including each enumerated item, is
 * closed down and released in a finally block. Failures are logged as warnings and rethrown
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Library.Types;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Utilities {

    [Obfuscation(Exclude=true)]
    internal static class Financials {

        /// <summary>
        /// Returns every record the tvf_Fin2_All filter yields for constituent_uid as a read-only
        /// list; one bad entry aborts the whole load.
        /// </summary>
        public static ReadOnlyCollection<Financial> LoadConstituentFinancials(
            ILogger logger,
            RESession session,
            int constituent_uid) {

            logger.LogInformation("Initialising CFinancials2 (Constituent UID = {0})", constituent_uid);
            // The collection is created from its COM class ID; the cast throws
            // InvalidCastException if the created object does not implement CFinancials2.
            var fin_lookup = (CFinancials2)Activator.CreateInstance(
                    Marshal.GetTypeFromCLSID(new Guid("FEFFB71A-A2CF-4FAC-98BE-AFE65AF5C8F5")));

            fin_lookup.Init(
                session.SessionContext,
                constituent_uid,
                TopViewFilter_Financial2.tvf_Fin2_All,
                null);

            try {

                logger.LogInformation("Loading results");
                var result = new List<Financial>();
                // Each enumerated item is its own COM object, so the inner finally closes and
                // releases it even when parsing that item throws.
                foreach(CFinancial2 item in fin_lookup) {
                    try {
                        // Fields come back as strings. Id, BankId and ConstituentId go through
                        // int.Parse, so an empty or non-numeric value throws FormatException and
                        // no partial list is returned. BankCode is taken from the bank state
                        // number field.
                        result.Add(new Financial{
                            Id = int.Parse(item[EFINANCIAL2Fields.FINANCIAL2_fld_ID]),
                            AccountNumber = item[EFINANCIAL2Fields.FINANCIAL2_fld_ACCOUNT_NO],
                            AccountName = item[EFINANCIAL2Fields.FINANCIAL2_fld_ACCOUNT_NAME],
                            BankCode = item[EFINANCIAL2Fields.FINANCIAL2_fld_BANK_STATE_NUMBER],
                            BankId = int.Parse(item[EFINANCIAL2Fields.FINANCIAL2_fld_BANK_ID]),
                            ConstituentId = int.Parse(item[EFINANCIAL2Fields.FINANCIAL2_fld_CONSTIT_ID]),
                        });
                    }
                    finally {
                        item.CloseDown();
                        Marshal.ReleaseComObject(item);
                    }
                }
                // AsReadOnly wraps the list so callers cannot add or remove entries.
                return result.AsReadOnly();
            }
            catch(Exception err) {
                logger.LogWarning(err, $"{err}");
                // A bare throw keeps the original stack trace after logging.
                throw ;
            }
            finally {
                logger.LogInformation("Disposing CFinancials2");
                // This runs on both the success and the failure path, after all items have already
                // been released.
                fin_lookup.CloseDown();
                Marshal.ReleaseComObject(fin_lookup);
            }

        } // LoadConstituentFinancials()

        /// <summary>
        /// Mutates and returns the same item instance, setting Id to the saved record's ID.
        /// </summary>
        public static Financial AddFinancial(ILogger context, RESession session, Financial item) {

            context.LogInformation("Initialising CFinancial2");
            var fin = (CFinancial2)Activator.CreateInstance(
                    Marshal.GetTypeFromCLSID(new Guid("EBBDA881-810C-4238-BED5-5006380085E2")));

            fin.Init(session.SessionContext);
            try {
                // These three fields are always written. The numbers are written as decimal
                // strings, so BankId 42 becomes "42", and BankCode is passed on even when empty.
                UpdateField(context, fin, EFINANCIAL2Fields.FINANCIAL2_fld_CONSTIT_ID, "ConstituentId", $"{item.ConstituentId}");
                UpdateField(context, fin, EFINANCIAL2Fields.FINANCIAL2_fld_BANK_ID, "BankId", $"{item.BankId}");
                UpdateField(context, fin, EFINANCIAL2Fields.FINANCIAL2_fld_BANK_STATE_NUMBER, "BankCode", item.BankCode);
                // Optional fields: a null or empty value leaves the field unset instead of writing
                // an empty string.
                if (!string.IsNullOrEmpty(item.AccountNumber)) {
                    UpdateField(context, fin, EFINANCIAL2Fields.FINANCIAL2_fld_ACCOUNT_NO, "AccountNumber", item.AccountNumber);
                }
                if (!string.IsNullOrEmpty(item.AccountName)) {
                    UpdateField(context, fin, EFINANCIAL2Fields.FINANCIAL2_fld_ACCOUNT_NAME, "AccountName", item.AccountName);
                }

                context.LogInformation("Validating CFinancial2");
                // Validate runs before Save; if it throws, Save is skipped and the catch logs and
                // rethrows.
                fin.Validate();

                context.LogInformation("Saving CFinancial2");
                fin.Save();

                // The ID is read only after Save; if it fails to parse, the exception surfaces
                // even though Save has already returned.
                item.Id = int.Parse(fin[EFINANCIAL2Fields.FINANCIAL2_fld_ID]);
                context.LogInformation("Financial ID = {0}", item.Id);

                return item;
            }
            catch(Exception err) {
                context.LogWarning(err, $"{err}");
                throw ;
            }
            finally {
                context.LogInformation("Disposing CFinancial2");
                fin.CloseDown();
                Marshal.ReleaseComObject(fin);
            }

        } // AddFinancial()

        /// <summary>
        /// Logs each name and value at Information level, then assigns the value through the
        /// object's field indexer.
        /// </summary>
        private static void UpdateField(ILogger logger, CFinancial2 financial, EFINANCIAL2Fields field_id, string field_name, string field_value) {
            logger.LogInformation("Setting {0}={1}", field_name, field_value);
            financial[field_id] = field_value;
        }

    } // class : Financials

}
