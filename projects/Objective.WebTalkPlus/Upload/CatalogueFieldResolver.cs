using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Finds a catalogue field by the catalogue's and the field's names (names compared ignoring case).</summary>
    internal class CatalogueFieldResolver
    {
        public CatalogueFieldResolver(ILogger logger, CatalogueRepository catalogue_repository)
        {
            Logger = logger;
            CatalogueRepository = catalogue_repository;
        }

        protected ILogger Logger { get; }
        protected CatalogueRepository CatalogueRepository { get; }

        public virtual async Task<CatalogueFieldReference> FindByName(string catalogue_name, string field_name)
        {
            var catalogue = await CatalogueRepository.GetCatalogueByName(catalogue_name).ConfigureAwait(false)
                ?? throw new Exception("Unable to find catalogue " + catalogue_name);
            var field = catalogue.FieldViews.FirstOrDefault(f => string.Equals(f.Name, field_name, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception("Unable to find field " + field_name + " in catalogue " + catalogue_name);
            return new CatalogueFieldReference(catalogue.Id, field.Field.Id);
        }
    }
}
