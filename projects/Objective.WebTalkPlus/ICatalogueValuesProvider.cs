using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>The catalogue values of one object (a parent, a document or the current user).</summary>
    internal interface ICatalogueValuesProvider
    {
        Task<IList<ResponseCatalogueValue>> GetCatalogueValues();
        Task<ResponseCatalogueValue> GetCatalogueValueById(string catalogue_id);
        Task<ResponseFieldValue> GetCatalogueFieldValueById(string catalogue_id, string field_id);
        Task<ResponseFieldValue> GetCatalogueFieldValueByName(string catalogue_id, string field_name);
    }
}
