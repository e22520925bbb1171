using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;
using PriraTor.ObjectiveEcmApi.Models.Requests;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>
    /// Offers a catalogue's fields as upload custom fields named "Catalogue||Field", and builds a document's catalogue
    /// requests from such fields (a field the resolver can't find throws, or is left out, as asked).
    /// </summary>
    internal class DocumentCatalogueFieldsManager
    {
        private readonly ILogger _logger;
        private readonly CatalogueRepository _catalogueRepository;

        public DocumentCatalogueFieldsManager(ILogger logger, CatalogueRepository catalogue_repository)
        {
            _logger = logger;
            _catalogueRepository = catalogue_repository;
        }

        public async Task<IList<RequestCatalogue>> BuildCatalogueUpdatesFromCustomFields(IReadOnlyList<IReadOnlyCustomField> custom_fields, CatalogueFieldResolver field_resolver,
            bool throw_for_invalid_field_names, ICatalogueFieldValueFormatter formatter)
        {
            var catalogues = new Dictionary<string, RequestCatalogue>();
            foreach (var custom_field in custom_fields)
            {
                // Only the first "||" splits the name, so "Cat||A||B" gives catalogue "Cat" and
                // field "A||B". A name with no "||" sends a null catalogue name to the resolver.
                var separator = custom_field.Name.IndexOf("||", StringComparison.Ordinal);
                var catalogue_name = separator < 0 ? null : custom_field.Name.Substring(0, separator);
                var field_name = separator < 0 ? custom_field.Name : custom_field.Name.Substring(separator + 2);
                CatalogueFieldReference reference;
                try
                {
                    reference = await field_resolver.FindByName(catalogue_name, field_name).ConfigureAwait(false);
                }
                catch (Exception ex) when (!throw_for_invalid_field_names)
                {
                    _logger.LogWarning("Field {FieldName} left out: {Message}", custom_field.Name, ex.Message);
                    continue;
                }
                // A null value is formatted as an empty string. A null result from the formatter
                // drops the field without a log entry.
                var values = await formatter.FormatValue(reference, custom_field.Value ?? "", custom_field.SelectedType).ConfigureAwait(false);
                if (values == null)
                    continue;
                // Fields are grouped under one RequestCatalogue per catalogue id, however many
                // custom fields name that catalogue.
                if (!catalogues.TryGetValue(reference.CatalogueId, out var catalogue))
                    catalogues.Add(reference.CatalogueId, catalogue = new RequestCatalogue { Id = reference.CatalogueId, Fields = new List<RequestField>() });
                _logger.LogInformation("Setting field {FieldName} of catalogue {CatalogueId}", field_name, reference.CatalogueId);
                catalogue.Fields.Add(new RequestField { Id = reference.FieldId, Values = values.ToList() });
            }
            return catalogues.Values.ToList();
        }

        /// <summary>Adds the catalogue's editable fields the upload doesn't have yet as String custom fields.</summary>
        public async Task PopulateCustomFieldsFromCatalogue(string catalogue_id, ICustomFieldsAppender appender)
        {
            var catalogue = await _catalogueRepository.GetCatalogueById(catalogue_id).ConfigureAwait(false);
            foreach (var field in catalogue.FieldViews.Where(f => !f.ReadOnly))
            {
                // This is the same "Catalogue||Field" form that
                // BuildCatalogueUpdatesFromCustomFields splits on its first "||".
                var name = catalogue.Name + "||" + field.Name;
                // A field the upload already has is left as it is, keeping its existing value.
                if (!appender.Contains(name))
                    appender.AddField(name, "", false, UploadFieldTypes.All, UploadFieldTypes.STRING, 0, false, field.ListValues?.Count > 0);
            }
        }
    }
}
