/*
 * Applies an update operation to a Constituent record the caller has already loaded or created;
 * Add, Find and Delete throw NotSupportedException. Update first writes the top-level field
 * values, then passes each child list of the operation to its own manager bound to the
 * constituent's matching child collection, and finally validates and saves. The overridden
 * UpdateFields intercepts pseudo-fields that have no record column (spouse conversion, solicit
 * code additions and removals, the show-form flag) and sends every other field to SetFieldValue,
 * which writes the record's data object by the index ConvertFieldEnum gives. Actions for a record
 * that has not yet been saved are applied only after the first save, followed by a second save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Shared.Core;
using StringConverter = PriraTor.Connectors.Shared.Core.StringConverter;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ConstituentManager : ManagerBase<Constituent, ConstituentOperationData, ConstituentFields>
    {
        public ConstituentManager(ILogger logger, RESession session) :
            base(logger, session)
        {
        }

        /// <summary>
        /// For each requested name, scans the existing codes with a current-culture
        /// case-insensitive comparison and adds only the names not found; for example, with "Do Not
        /// Mail" stored, the names "do not mail" and "No Email" add only "No Email".
        /// </summary>
        private void AppendSolicitCodes(CConstituentSolicitCodes solicit_codes, List<string> solicit_code_names)
        {
            foreach (var solicit_code_name in solicit_code_names)
            {
                var has_solicit_code = false;

                foreach (CConstituentSolicitCode solicit_code in solicit_codes)
                {
                    if (solicit_code[ECONSTITUENT_SOLICITCODESFields.CONSTITUENT_SOLICITCODES_fld_SOLICIT_CODE].Equals(solicit_code_name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Logger.LogInformation("Solicit code already exists: {0}", solicit_code_name);
                        
                        has_solicit_code = true;
                        
                        break;
                    }
                }

                if (!has_solicit_code)
                {
                    Logger.LogInformation("Appending solicit code: {0}", solicit_code_name);

                    var solicit_code = solicit_codes.Add();

                    solicit_code[ECONSTITUENT_SOLICITCODESFields.CONSTITUENT_SOLICITCODES_fld_SOLICIT_CODE] = solicit_code_name;
                }
            }
        }

        /// <summary>
        /// Removes at most one matching entry per name, the first found; a name with no match is
        /// skipped without logging.
        /// </summary>
        private void RemoveSolicitCodes(CConstituentSolicitCodes solicit_codes, List<string> solicit_code_names)
        {
            foreach (var solicit_code_name in solicit_code_names)
            {
                CConstituentSolicitCode solicit_code_to_remove = null;

                foreach (CConstituentSolicitCode solicit_code in solicit_codes)
                {
                    if (solicit_code[ECONSTITUENT_SOLICITCODESFields.CONSTITUENT_SOLICITCODES_fld_SOLICIT_CODE].Equals(solicit_code_name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Logger.LogInformation("Found solicit code: {0}", solicit_code_name);
                        
                        solicit_code_to_remove = solicit_code;

                        break;
                    }
                }

                if (solicit_code_to_remove != null)
                {
                    Logger.LogInformation("Removing solicit code: {0}", solicit_code_name);

                    // Removal happens after the inner loop has ended, so the collection is not
                    // changed while it is being enumerated.
                    solicit_codes.Remove(solicit_code_to_remove);
                }
            }
        }

        /// <summary>
        /// An empty dictionary changes nothing; otherwise each key is handled on its own, in the
        /// dictionary's enumeration order.
        /// </summary>
        protected override void UpdateFields(Constituent item, Dictionary<ConstituentFields, object> fields)
        {
            if (fields.Any())
            {
                Logger.LogInformation("Updating constituent fields");

                foreach (var field_value in fields)
                {
                    var field = field_value.Key;

                    switch (field)
                    {
                        case ConstituentFields.ConvertSpouseWhenConstituentDeceased:

                            // Checks the requested values in this same dictionary rather than the
                            // stored record: the spouse is converted only if this call also sets
                            // Deceased to true, this flag is true, and the record has a spouse id,
                            // e.g. {Deceased: true, ConvertSpouseWhenConstituentDeceased: true}
                            // with a spouse id set.
                            if (fields.ContainsKey(ConstituentFields.Deceased) &&
                                CoerceToBoolean(fields[ConstituentFields.Deceased], false) &&
                                CoerceToBoolean(field_value.Value, false) &&
                                !string.IsNullOrEmpty(item.SpouseId))
                            {
                                // The spouse is loaded into its own Constituent wrapper on the
                                // same session and disposed when the block ends.
                                using (var spouse = new Constituent(Logger, Session))
                                {
                                    Logger.LogInformation("Getting spouse by id: " + item.SpouseId);

                                    spouse.LoadByConstituentId(item.SpouseId);

                                    // A spouse that is already a constituent is left untouched and
                                    // not saved.
                                    if (!spouse.IsConstituent)
                                    {
                                        Logger.LogInformation("Converting spouse to constituent");

                                        spouse.IsConstituent = true;

                                        spouse.Save();
                                    }
                                }
                            }
                            break;
                            
                        case ConstituentFields.SolicitCodesToAppend:

                            // The value must be a string; it is split on semicolons, trimmed and
                            // emptied parts dropped, so " A; B;;" yields ["A", "B"].
                            var solicit_codes_to_append = ((string)field_value.Value).Split(';').Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList();

                            AppendSolicitCodes(item.SolicitCodes, solicit_codes_to_append);
                            break;
                            
                        case ConstituentFields.SolicitCodesToRemove:

                            var solicit_codes_to_remove = ((string)field_value.Value).Split(';').Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList();

                            RemoveSolicitCodes(item.SolicitCodes, solicit_codes_to_remove);
                            break;

                        // Ignore field as this is implemented in Update method
                        case ConstituentFields.ShowFormBeforeSave:
                            break;
                        
                        // Every remaining key must have a mapping in ConvertFieldEnum, otherwise
                        // InvalidEnumArgumentException stops the loop with earlier fields already
                        // written; the pseudo-fields above are handled first for this reason.
                        default:
                            SetFieldValue(item, field_value.Key, field_value.Value);
                            break;
                    }
                }
            }
        }

        public override Constituent Add(ConstituentOperationData operation)
        {
            throw new NotSupportedException("Add operation is not supported");
        }

        public override Constituent Find(Dictionary<ConstituentFields, object> search_fields)
        {
            throw new NotSupportedException("Find operation is not supported");
        }

        public override void Update(Constituent item, ConstituentOperationData operation)
        {
            // An Id of -1 marks a record that has not been saved yet, which decides below whether
            // actions run before or after the save.
            var is_new = item.Id == -1;

            UpdateFields(item, operation.FieldValues);

            // The preferred address is found before any child manager runs, so both AddressManager
            // instances receive the address that was preferred at the start; it stays null if none
            // is marked.
            CConstitAddress preferred_address = null;

            foreach (CConstitAddress address_obj in item.Addresses)
            {
                // The PREFERRED field holds a variant boolean, so it is converted to Int16 before
                // VariantBool turns it into a bool; only the first preferred address is taken.
                if (VariantBool.ToBool(Convert.ToInt16(address_obj[ECONSTIT_ADDRESSFields.CONSTIT_ADDRESS_fld_PREFERRED])))
                {
                    preferred_address = address_obj;
                    break;
                }
            }

            if (operation.Aliases.Any())
            {
                new AliasManager(Logger, Session, item.Aliases).ExecuteAll(operation.Aliases);
            }

            if (operation.Addresses.Any())
            {
                new AddressManager(Logger, Session, item, preferred_address, false).ExecuteAll(operation.Addresses);
            }
            
            if (operation.PreferredAddress != null)
            {
                // Uses the same constructor as the address list above, but with true as the last
                // argument, for the single PreferredAddress operation.
                new AddressManager(Logger, Session, item, preferred_address, true).Execute(operation.PreferredAddress);
            }

            if (operation.Appeals.Any())
            {
                new AppealManager(Logger, Session, item, item.Appeals).ExecuteAll(operation.Appeals);
            }

            if (operation.Attributes.Any())
            {
                new AttributeManager(Logger, Session, item.Attributes).ExecuteAll(operation.Attributes);
            }

            if (operation.ConstituentCodes.Any())
            {
                new ConstituentCodeManager(Logger, Session, item.ConstituentCodes).ExecuteAll(operation.ConstituentCodes);
            }
            
            if (operation.Notes.Any())
            {
                new NoteManager(Logger, Session, item.Notepads).ExecuteAll(operation.Notes);
            }

            // For an existing record, actions are applied before the save so the one Save call
            // below covers them.
            if (!is_new && operation.Actions.Any())
            {
                new ActionManager(Logger, Session, item, item.Actions).ExecuteAll(operation.Actions);
            }

            // The form is shown only after all changes are applied; if ShowForm returns false, the
            // exception is thrown before validation and Save, so this call saves nothing.
            if (operation.FieldValues.ContainsKey(ConstituentFields.ShowFormBeforeSave) &&
                CoerceToBoolean(operation.FieldValues[ConstituentFields.ShowFormBeforeSave], false) &&
                !item.ShowForm())
            {
                throw new Exception("User cancelled");
            }

            // Validation runs only when top-level fields or attributes were sent; an operation
            // that only carries, say, notes goes straight to Save.
            if (operation.FieldValues.Any() || operation.Attributes.Any())
            {
                Logger.LogInformation("Validating constituent fields");

                item.DataObject.Validate();
            }
            
            Logger.LogInformation("Saving changes to constituent");

            item.Save();

            // For a new record, actions are applied only after the record has been saved once, and
            // a second Save stores them.
            if (is_new && operation.Actions.Any())
            {
                new ActionManager(Logger, Session, item, item.Actions).ExecuteAll(operation.Actions);

                item.Save();
            }
        }

        public override void Delete(Constituent item)
        {
            throw new NotSupportedException("Delete operation is not supported");
        }

        protected override void SetFieldValue(Constituent item, ConstituentFields field, object value)
        {
            Logger.LogInformation("Setting constituent field: Name='{0}' Value='{1}'", field, value);

            // The data object is indexed by the integer value of the mapped field enum.
            item.DataObject[(int) ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(Constituent item, ConstituentFields field)
        {
            Logger.LogDebug("Getting constituent field: Name='{0}'", field);

            return item.DataObject[(int)ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Null or an empty string gives default_value; a bool is returned as is; any other string
        /// goes through StringConverter.ConvertToBoolean; other values go through
        /// Convert.ToBoolean, so int 0 gives false and 1 gives true.
        /// </summary>
        private static bool CoerceToBoolean(object value, bool default_value)
        {
            if (value != null)
            {
                if (value is bool)
                {
                    return (bool) value;
                }

                if (value is string)
                {
                    var str_value = (string) value;

                    return !string.IsNullOrEmpty(str_value) ? StringConverter.ConvertToBoolean(str_value) : default_value;
                }

                return Convert.ToBoolean(value);
            }

            return default_value;
        }

        /// <summary>
        /// Only record columns are mapped; pseudo-fields such as SolicitCodesToAppend or
        /// ShowFormBeforeSave fall to the default and throw, so UpdateFields must intercept them
        /// first.
        /// </summary>
        private static ERECORDSFields ConvertFieldEnum(ConstituentFields enum_value)
        {
            switch (enum_value)
            {
                case ConstituentFields.ConstituentId:
                    return ERECORDSFields.RECORDS_fld_CONSTITUENT_ID;
                case ConstituentFields.FirstName:
                    return ERECORDSFields.RECORDS_fld_FIRST_NAME;
                case ConstituentFields.MiddleName:
                    return ERECORDSFields.RECORDS_fld_MIDDLE_NAME;
                case ConstituentFields.LastName:
                    return ERECORDSFields.RECORDS_fld_LAST_NAME;
                case ConstituentFields.MaidenName:
                    return ERECORDSFields.RECORDS_fld_MAIDEN_NAME;
                case ConstituentFields.Nickname:
                    return ERECORDSFields.RECORDS_fld_NICKNAME;
                case ConstituentFields.Gender:
                    return ERECORDSFields.RECORDS_fld_GENDER;
                case ConstituentFields.BirthDate:
                    return ERECORDSFields.RECORDS_fld_BIRTH_DATE;
                case ConstituentFields.Birthplace:
                    return ERECORDSFields.RECORDS_fld_BIRTHPLACE;
                case ConstituentFields.MaritalStatus:
                    return ERECORDSFields.RECORDS_fld_MARITAL_STATUS;
                case ConstituentFields.Religion:
                    return ERECORDSFields.RECORDS_fld_RELIGION;
                case ConstituentFields.Ethnicity:
                    return ERECORDSFields.RECORDS_fld_ETHNICITY;
                case ConstituentFields.Target:
                    return ERECORDSFields.RECORDS_fld_TARGET;
                case ConstituentFields.Income:
                    return ERECORDSFields.RECORDS_fld_INCOME;
                case ConstituentFields.ReceiptType:
                    return ERECORDSFields.RECORDS_fld_RECEIPT_TYPE;
                case ConstituentFields.Title1:
                    return ERECORDSFields.RECORDS_fld_TITLE_1;
                case ConstituentFields.Title2:
                    return ERECORDSFields.RECORDS_fld_TITLE_2;
                case ConstituentFields.Suffix1:
                    return ERECORDSFields.RECORDS_fld_SUFFIX_1;
                case ConstituentFields.Suffix2:
                    return ERECORDSFields.RECORDS_fld_SUFFIX_2;
                case ConstituentFields.Inactive:
                    return ERECORDSFields.RECORDS_fld_INACTIVE;
                case ConstituentFields.Deceased:
                    return ERECORDSFields.RECORDS_fld_DECEASED;
                case ConstituentFields.DeceasedDate:
                    return ERECORDSFields.RECORDS_fld_DECEASED_DATE;
                case ConstituentFields.NoValidAddresses:
                    return ERECORDSFields.RECORDS_fld_NO_VALID_ADDRESSES;
                case ConstituentFields.PrimaryAddresseeId:
                    return ERECORDSFields.RECORDS_fld_PRIMARY_ADDRESSEE_ID;
                case ConstituentFields.PrimarySalutationId:
                    return ERECORDSFields.RECORDS_fld_PRIMARY_SALUTATION_ID;

                default:
                    throw new InvalidEnumArgumentException("enum_value", (int)enum_value, typeof(ConstituentFields));
            }
        }
    }
}
