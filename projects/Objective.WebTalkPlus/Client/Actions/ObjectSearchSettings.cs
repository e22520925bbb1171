/*
 * Init-only record holding a form position, the searchable object type names, a default search
 * field, operator and value, and a multi-select flag; it is excluded from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    [ExcludeFromCodeCoverage]
    internal record ObjectSearchSettings
    {
        public WindowPosition FormPosition { get; init; }
        public string[] SearchableObjectTypes { get; init; }
        public string DefaultSearchField { get; init; }
        public string DefaultSearchOperator { get; init; }
        public string DefaultSearchValue { get; init; }
        public bool AllowMultiSelect { get; init; }
    }
}
