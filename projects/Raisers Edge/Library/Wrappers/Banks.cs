/*
 * Reads bank records from Raiser's Edge into plain `Types.Bank` objects and creates new bank
 * records. `Find` opens a filtered `CBanks` collection and copies each `CBank`'s fields into a new
 * `Types.Bank`. `finally` blocks close down and release every COM object it touches, on success or
 * failure. `AddBank` fills a new `CBank` field by field and makes sure the bank name is in the
 * bank code table, first checking and then adding. It then validates and saves, and reads back the
 * assigned ID. The COM-touching methods log any exception as a warning and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;
using System.Linq.Expressions;
using BBREAPI7;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.RaisersEdge.Library.Types;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [Obfuscation(Exclude = true)]
    internal static class Banks
    {
        /// <summary>
        /// Code table number handed to `CTableEntries.Init` when listing existing bank names;
        /// `AddBankTableEntry` instead sets the table from `ECodeTableNumbers.tbnumBanks`.
        /// </summary>
        private const int BankCodeTableNumber = 5087;

        public static ReadOnlyCollection<Types.Bank> LoadAll(ILogger logger, RESession session)
        {
            // The `tvf_Bank_All` filter needs no where clause, so `null` is passed.
            return Find(logger, session, TopViewFilter_Bank.tvf_Bank_All, null);
        }

        public static ReadOnlyCollection<Types.Bank> LoadByBankCode(ILogger logger, RESession session, string bank_code)
        {
            // Single quotes are doubled so the code stays inside the SQL literal, e.g. `12'34`
            // becomes `SORT_CODE = '12''34'`.
            return Find(logger, session, TopViewFilter_Bank.tvf_Bank_CustomWhereClause, $"SORT_CODE = '{bank_code?.Replace("'", "''")}'");
        }

        private static ReadOnlyCollection<Types.Bank> Find(ILogger logger, RESession session, TopViewFilter_Bank filter, string custom_where_clause)
        {
            // For `LoadAll` the logged clause is `null`.
            logger.LogInformation("Initialising CBanks (Filter = {0})", custom_where_clause);

            // Create and intialize the data object
            CBanks banks = new CBanks();
            // `banks` is declared before the `try` so the outer `finally` can close it down after
            // the loop.
            banks.Init(session.SessionContext, filter, custom_where_clause);

            try
            {
                logger.LogInformation("Loading results");
                var banks_list = new List<Types.Bank>();
                // Each enumerated `CBank` is closed and released in the inner `finally`, even when
                // copying one of its fields throws; such an exception then aborts the whole load
                // through the outer catch.
                foreach (CBank bank in banks)
                {
                    try
                    {
                        Types.Bank item = new Types.Bank();
                        item.StreetAddress = bank[EBANKFields.BANK_fld_ADDRESS_BLOCK];
                        item.SortCode = bank[EBANKFields.BANK_fld_SORT_CODE];
                        item.SortCodeRaw = bank[EBANKFields.BANK_fld_SORT_CODE_RAW];
                        // `int.Parse` throws `FormatException` if the ID field is not numeric,
                        // which fails the entire `Find` call.
                        item.Id = int.Parse(bank[EBANKFields.BANK_fld_ID]);
                        item.BankName = bank[EBANKFields.BANK_fld_BANK];
                        item.BranchName = bank[EBANKFields.BANK_fld_BRANCH_NAME];
                        item.State = bank[EBANKFields.BANK_fld_STATE];
                        item.Suburb = bank[EBANKFields.BANK_fld_SUBURB];
                        item.City = bank[EBANKFields.BANK_fld_CITY];
                        item.PostCode = bank[EBANKFields.BANK_fld_POST_CODE];
                        banks_list.Add(item);
                    }
                    finally
                    {
                        bank.CloseDown();
                        Marshal.ReleaseComObject(bank);
                    }
                }

                // The returned items are plain managed objects, so they stay usable after the
                // outer `finally` releases the COM collection.
                return banks_list.AsReadOnly();

            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                throw;
            }
            finally
            {
                logger.LogInformation("Disposing CBanks");
                banks.CloseDown();
                Marshal.ReleaseComObject(banks); 
            }
        }

        /// <summary>
        /// Mutates and returns the same `item` instance, with `Id` filled in from the saved record.
        /// </summary>
        public static Types.Bank AddBank(ILogger logger, RESession session, Types.Bank item)
        {
            // Prepare start to save Bank
            logger.LogInformation("Initialising CBank");
            CBank bank = new CBank();
            bank.Init(session.SessionContext);

            try
            {
                UpdateField(logger, bank, EBANKFields.BANK_fld_BANK, "BankName", item.BankName);
                UpdateField(logger, bank, EBANKFields.BANK_fld_BRANCH_NAME, "BranchName", item.BranchName);
                UpdateField(logger, bank, EBANKFields.BANK_fld_STATE, "State", item.State);
                UpdateField(logger, bank, EBANKFields.BANK_fld_SUBURB, "Suburb", item.Suburb);
                UpdateField(logger, bank, EBANKFields.BANK_fld_CITY, "City", item.City);
                UpdateField(logger, bank, EBANKFields.BANK_fld_POST_CODE, "PostCode", item.PostCode);
                UpdateField(logger, bank, EBANKFields.BANK_fld_ADDRESS_BLOCK, "StreetAddress", item.StreetAddress);
                UpdateField(logger, bank, EBANKFields.BANK_fld_SORT_CODE, "SortCode", item.SortCode);
                UpdateField(logger, bank, EBANKFields.BANK_fld_SORT_CODE_RAW, "SortCodeRaw", item.SortCodeRaw);

                // add custom code table bank entry
                if (!BankTableEntryExists(logger, session, item.BankName)) 
                {
                    AddBankTableEntry(logger, session, item.BankName);
                }                

                // save bank to database
                logger.LogInformation("Validating CBank");
                // `Validate` runs before `Save`, so a validation exception leaves nothing saved;
                // the code table entry may already have been added by then.
                bank.Validate();
                logger.LogInformation("Saving CBank");
                bank.Save();
                // The record ID is read only after `Save`, since that is when the saved record's
                // ID is read back.
                item.Id = int.Parse(bank[EBANKFields.BANK_fld_ID]);
                logger.LogInformation("Bank ID = {0}", item.Id);
                return item;
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                throw;
            }
            finally
            {
                logger.LogInformation("Disposing CBank");
                bank.CloseDown();
                Marshal.ReleaseComObject(bank);
            }
        }

        /// <summary>
        /// Logs the field name and value before assigning, so the log shows the last field
        /// attempted if the assignment throws.
        /// </summary>
        private static void UpdateField(ILogger logger, CBank bank, EBANKFields field_id, string field_name, string field_value)
        {
            logger.LogInformation("Setting {0}={1}", field_name, field_value);
            bank[field_id] = field_value;
        }

        private static bool BankTableEntryExists(ILogger logger, RESession session, string bank_name)
        {
            // Get bank code tables
            CTableEntries te = new CTableEntries();
            te.Init(session.SessionContext, BankCodeTableNumber);

            try
            {
                logger.LogInformation("Get bank code table entries");
                // Entries are indexed from 1 to `Count` inclusive; the loop stops at the first
                // match.
                for (int i = 1; i <= te.Count(); i++)
                {
                    // `string.Compare` with `ignoreCase` true returns 0 when the names match
                    // ignoring case.
                    if (string.Compare(bank_name, te.Item(i).Description, true) == 0)
                    {
                        // already exists
                        logger.LogInformation("Bank code already exists: {0}", bank_name);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                throw;
            }
            finally
            {
                te.CloseDown();
                Marshal.ReleaseComObject(te);
            }
        }

        private static void AddBankTableEntry(ILogger logger, RESession session, string bank_name)
        {
            CTableEntry te = new CTableEntry();
            te.Init(session.SessionContext, false);

            try
            {
                logger.LogInformation("Adding bank to code table: {0}", bank_name);
                te.Description = bank_name;
                // The table is chosen by enum here rather than by `BankCodeTableNumber`.
                te.TableNumber = ECodeTableNumbers.tbnumBanks;
                te.Save();
                return;
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, $"{ex}");
                throw;
            }
            finally
            {
                // Runs after both a successful save and a failure, so the entry object is always
                // released.
                te.CloseDown();
                Marshal.ReleaseComObject(te);
            }
        }
    }
}
