/*
 * Converts saved index-search rows to and from a pair of settings: one holds comma-separated field
 * names and the other holds comma-separated values, matched by position. Each name can carry an
 * optional view level after a tilde. Serialise writes both settings together and Deserialise reads
 * them back, so the two lists must keep the same order.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    static class SavedIndexSearchRowSerialiser
    {
        /// <summary>
        /// Returns null rather than an empty list when any step throws, so callers must handle null
        /// separately from "no rows".
        /// </summary>
        public static List<SavedIndexSearchRow> Deserialise(
            ILogger logger, ISetting field_names_setting, ISetting field_values_setting)
        {
            try
            {
                var items = new List<SavedIndexSearchRow>();
                // Both settings are split on the same comma separator that Serialise joins with.
                var fieldNames = field_names_setting.Value.NonNull().SplitExtended(",", true, -1, System.StringComparison.CurrentCultureIgnoreCase);
                var fieldValues = field_values_setting.Value.NonNull().SplitExtended(",", true, -1, System.StringComparison.CurrentCultureIgnoreCase);

                // Pairs names and values by index and stops at the shorter list. For example, 3
                // names and 2 values give 2 rows, and the third name is dropped.
                for (int i = 0; i < fieldNames.Count() && i < fieldValues.Count(); i++)
                {
                    var item = new SavedIndexSearchRow();
                    // The limit of 2 splits only at the first tilde: "Title~2" gives "Title" and
                    // "2", and "A~1~2" gives "A" and "1~2".
                    var namePart = fieldNames[i].Split(new[] { '~' }, 2);

                    if (namePart.Count() == 1)
                    {
                        item.FieldName = namePart.First();
                        item.ViewLevel = null;
                    }
                    else
                    {
                        item.FieldName = namePart.First();
                        // int.Parse throws on a non-numeric level, which sends the whole call to
                        // the catch below.
                        item.ViewLevel = int.Parse(namePart.Last());
                    }

                    item.Value = fieldValues[i];
                    items.Add(item);
                }

                return items;
            }
            catch (Exception ex)
            {
                logger.LogException(LogLevel.Error, ex, false);
                // One bad entry discards every row, not only that entry.
                return null;
            }
        }

        /// <summary>
        /// Writes the names and values settings in that order. If the values write throws, the
        /// names setting may already hold its new value.
        /// </summary>
        public static void Serialise(ILogger logger, List<SavedIndexSearchRow> items, ISetting field_names_setting, ISetting field_values_setting)
        {
            try
            {
                var fieldNames = new List<string>();
                var fieldValues = new List<string>();

                // A null list writes both settings from empty lists.
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        // A null ViewLevel keeps the bare name. FieldName "Title" with ViewLevel 2
                        // becomes "Title~2", which Deserialise splits back apart.
                        fieldNames.Add(item.ViewLevel == null ? item.FieldName : $"{item.FieldName}~{item.ViewLevel}");
                        fieldValues.Add(item.Value);
                    }
                }

                // Each entry is quoted before joining, so commas and tildes inside a value do not
                // reach the split as bare text.
                field_names_setting.Value = string.Join(",", fieldNames.QuoteValues("\""));
                field_values_setting.Value = string.Join(",", fieldValues.QuoteValues("\""));
            }
            catch (Exception ex)
            {
                logger.LogException(LogLevel.Error, ex, false);
            }
        }
    }
}
