/*
 * Adds, finds, updates and removes the aliases in one alias collection passed in by the caller.
 * Add creates an alias and then writes the supplied fields. Reads and writes map AliasFields onto
 * constituent-level alias fields through ConvertFieldEnum, which throws for any value it doesn't
 * list.
 */
using System;
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AliasManager : ManagerBase<CAlias, AliasOperationData, AliasFields>
    {
        private readonly CAliases _aliases;

        public AliasManager(ILogger logger, RESession session, CAliases aliases) : base(logger, session)
        {
            _aliases = aliases;
        }

        public override CAlias Add(AliasOperationData operation)
        {
            Logger.LogInformation("Adding alias");
            // The alias exists in the collection before its fields are set.
            var alias = _aliases.Add();
            UpdateFields(alias, operation.FieldValues);
            return alias;
        }

        public override CAlias Find(System.Collections.Generic.Dictionary<AliasFields, object> search_fields)
        {
            Logger.LogInformation("Searching for alias");
            // Matching is left to FindMatchIn over every alias in the collection.
            return FindMatchIn(_aliases.Cast<CAlias>(), search_fields);
        }

        public override void Update(CAlias item, AliasOperationData operation)
        {
            Logger.LogInformation("Updating alias");
            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(CAlias item)
        {
            Logger.LogInformation("Deleting alias");
            _aliases.Remove(item);
        }

        protected override void SetFieldValue(CAlias item, AliasFields field, object value)
        {
            Logger.LogInformation($"Setting alias field: Name='{field}' Value='{value}'");
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CAlias item, AliasFields field)
        {
            Logger.LogDebug($"Getting alias field: Name='{field}'");
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Only two fields are mapped: Alias goes to the key name field and Type to the alias type
        /// field. Both are indexed through the constituent field enum.
        /// </summary>
        private static ECONSTITUENTFields ConvertFieldEnum(AliasFields enum_value)
        {
            switch (enum_value)
            {
                case AliasFields.Alias: return ECONSTITUENTFields.ALIAS_fld_KEY_NAME;
                case AliasFields.Type: return ECONSTITUENTFields.ALIAS_fld_ALIAS_TYPE;
            }
            throw new System.ComponentModel.InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(AliasFields));
        }
    }
}
