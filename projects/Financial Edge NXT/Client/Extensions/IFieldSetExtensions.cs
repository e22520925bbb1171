/*
 * Builds a list of typed objects from the child field sets of an upload field set. Children are
 * visited in name order; those marked ignored, or not made from the given template, are logged and
 * skipped. Each remaining child goes to the caller's parser, and results keep that order.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Extensions
{
    internal static class IFieldSetExtensions
    {
        public static List<TObject> ReadAsObjectCollection<TObject>(this IFieldSet source,
                                                                    ILogger logger,
                                                                    string template_name,
                                                                    Func<ILogger, IFieldSet, TObject> parser)
        {
            // The returned list follows this NaturalComparer name order, not the order of
            // source.FieldSets.
            var sorted_field_sets = source.FieldSets.OrderBy(i => i.Name, new NaturalComparer());

            var result = new List<TObject>();
            foreach (var field_set in sorted_field_sets)
            {
                if (field_set.IsIgnored)
                {
                    logger.LogDebugMessage(LogLevel.Medium, $"Skipping '{field_set.Name}', field set is ignored");
                    continue;
                }
                else if (field_set.Definition.TemplateName != template_name)
                {
                    logger.LogDebugMessage(LogLevel.HighDebug, $"Skipping '{field_set.Name}', field set is not derived from template '{template_name}'");
                    continue;
                }

                logger.LogDebugMessage(LogLevel.Medium, $"Processing '{field_set.Name}'");
                // Whatever the parser returns, null included, is added unchanged.
                result.Add(parser(logger, field_set));
            }

            return result;
        }
    }
}
