using PriraTor.ObjectiveEcmApi.Models.Requests;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    /// <summary>Turns an upload field's text into a catalogue field's request values.</summary>
    internal interface ICatalogueFieldValueFormatter
    {
        Task<IReadOnlyList<RequestFieldValue>> FormatValue(CatalogueFieldReference catalogue_field, string input_value, string upload_field_type);
    }
}
