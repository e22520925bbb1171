/*
 * Validation kinds for a text setting; AllCharacters is an alias of None, and both are zero.
 */
namespace PriraTor.IntegrationServices.Contracts.V1.Models.Types
{
    /// <summary>What a text setting accepts.</summary>
    public enum TextBoxValidations
    {
        None,
        AllCharacters = None,
        AllCharactersExceptSpaces,
        Numeric,
        Natural,
        Decimal
    }
}
