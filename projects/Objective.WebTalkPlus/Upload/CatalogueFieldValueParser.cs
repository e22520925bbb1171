using PriraTor.ObjectiveEcmApi.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Parses "catalogue id:field name:value" entries separated by "|".</summary>
    internal class CatalogueFieldValueParser
    {
        public IReadOnlyList<CatalogueFieldValue> ParseMany(string input) =>
            input.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(Parse).ToArray();

        private static CatalogueFieldValue Parse(string entry)
        {
            var parts = entry.Split(new[] { ':' }, 3);
            if (parts.Length != 3)
                throw new FormatException("Catalogue field value is formatted incorrectly: '" + entry + "'");
            return new CatalogueFieldValue { CatalogueId = parts[0].Trim(), FieldName = parts[1].Trim(), FieldValue = parts[2] };
        }
    }
}
