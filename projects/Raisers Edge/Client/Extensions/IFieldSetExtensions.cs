/*
 * Turns the child field sets of an upload field set into a list of objects. It visits them in name
 * order using NaturalComparer, passes each one that qualifies to a caller-supplied parser and
 * keeps the non-null results.
 */
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Shared.Core.Collections;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Extensions
{
    internal static class IFieldSetExtensions
    {
        public static List<TObject> ReadAsObjectCollection<TObject>(this IFieldSet source, ILogger logger, string template_name, Func<ILogger, IFieldSet, TObject> parser)
        {
            var data = source.FieldSets.OrderBy(i => i.Name, new NaturalComparer());

            var entities = new List<TObject>();

            foreach (var field_set in data)
            {
                if (field_set.IsIgnored)
                {
                    logger.LogInformation($"Skipping '{field_set.Name}', field set is ignored");
                    continue;
                }

                // Template names are compared with ordinal, case-sensitive string equality, so a
                // set whose template name differs only in case is skipped with a warning.
                if (field_set.Definition.TemplateName != template_name)
                {
                    logger.LogWarning($"Skipping '{field_set.Name}', field set is not derived from template '{template_name}'");
                    continue;
                }

                logger.LogInformation($"Processing '{field_set.Name}'");
                // A null from the parser drops the set without a log entry. An empty or fully
                // skipped input yields an empty list.
                var entity = parser(logger, field_set);
                if (entity != null)
                {
                    entities.Add(entity);
                }
            }

            return entities;
        }
    }
}
