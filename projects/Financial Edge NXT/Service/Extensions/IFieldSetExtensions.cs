/*
 * Converts the child field sets of an uploaded field set into typed objects. Children are ordered
 * by name with NaturalComparer. Ignored children, and children whose definition uses another
 * template, are skipped with a log message. Each remaining child goes to the caller's parser, and
 * the results keep the sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Extensions
{
  static class IFieldSetExtensions
  {
    public static List<TObject> ReadAsObjectCollection<TObject>(
      this IFieldSet source,
      ILogger logger,
      string template_name,
      Func<ILogger, IFieldSet, TObject> parser)
    {
      var fieldsets = source.FieldSets.OrderBy(i => i.Name, new NaturalComparer());

      List<TObject> results = new List<TObject>();

      foreach (var fieldset in fieldsets)
      {
        if (fieldset.IsIgnored)
        {
          logger.LogDebugMessage(LogLevel.Debug, $"Skipping '{fieldset.Name}', field set is ignored");
          continue;
        }

        // The template name comparison is ordinal and case-sensitive.
        if (fieldset.Definition.TemplateName != template_name)
        {
          logger.LogDebugMessage(LogLevel.Info, $"Skipping '{fieldset.Name}', field set is not derived from template '{template_name}'");
          continue;
        }

        logger.LogDebugMessage(LogLevel.Debug, $"Processing '{fieldset.Name}'");

        // An exception from the parser propagates and no partial list is returned.
        results.Add(parser(logger, fieldset));
      }

      return results;
    }
  }
}
