/*
 * Manages the constituent code entries of one constituent by working directly on the
 * CConstituentCodes collection given at construction. Add creates a new entry in that collection
 * and fills it from the operation's field values through the inherited UpdateFields. Find hands
 * every entry to the inherited FindMatchIn, and Delete removes from the same collection. Reading
 * and writing a field both go through ConvertFieldEnum, which maps the connector's three field
 * names onto the API's field enum and rejects any other.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ConstituentCodeManager : ManagerBase<CConstituentCode, ConstituentCodeOperationData, ConstituentCodeFields>
    {
        /// <summary>
        /// Owned by the constituent the caller passes in (ConstituentManager passes
        /// item.ConstituentCodes), so adds and removals change that constituent's codes directly.
        /// </summary>
        private readonly CConstituentCodes _constituentCodes;

        public ConstituentCodeManager(ILogger logger, RESession session, CConstituentCodes constituent_codes) :
            base(logger, session)
        {
            _constituentCodes = constituent_codes;
        }

        public override CConstituentCode Add(ConstituentCodeOperationData operation)
        {
            Logger.LogInformation("Adding constituent code");

            // The entry is created in the collection first, so it already belongs to the
            // constituent's codes when its fields are filled.
            var constituent_code = _constituentCodes.Add();

            UpdateFields(constituent_code, operation.FieldValues);

            return constituent_code;
        }

        public override CConstituentCode Find(Dictionary<ConstituentCodeFields, object> search_fields)
        {
            Logger.LogInformation("Searching for constituent code");

            // Cast is needed because the collection enumerates untyped objects; FindMatchIn
            // decides which entry matches the search fields.
            return FindMatchIn(_constituentCodes.Cast<CConstituentCode>(), search_fields);
        }

        public override void Update(CConstituentCode item, ConstituentCodeOperationData operation)
        {
            Logger.LogInformation("Updating constituent code");

            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(CConstituentCode item)
        {
            Logger.LogInformation("Deleting constituent code");

            _constituentCodes.Remove(item);
        }

        protected override void SetFieldValue(CConstituentCode item, ConstituentCodeFields field, object value)
        {
            Logger.LogInformation("Setting constituent code field: Name='{0}' Value='{1}'", field, value);

            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CConstituentCode item, ConstituentCodeFields field)
        {
            Logger.LogDebug("Getting constituent code field: Name='{0}'", field);

            return item[ConvertFieldEnum(field)];
        }

        private static ECONSTITUENT_CODEFields ConvertFieldEnum(ConstituentCodeFields enum_value)
        {
            switch (enum_value)
            {
                // Description is written to and read from the CODE field, so setting Description
                // to a value stores it as the code itself.
                case ConstituentCodeFields.Description:
                    return ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_CODE;
                case ConstituentCodeFields.DateFrom:
                    return ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_FROM;
                case ConstituentCodeFields.DateTo:
                    return ECONSTITUENT_CODEFields.CONSTITUENT_CODE_fld_DATE_TO;

                default:
                    // Any other value, such as an integer cast to ConstituentCodeFields, raises
                    // InvalidEnumArgumentException with the argument name and the numeric value.
                    throw new InvalidEnumArgumentException("enum_value", (int)enum_value, typeof(ConstituentCodeFields));
            }
        }
    }
}
