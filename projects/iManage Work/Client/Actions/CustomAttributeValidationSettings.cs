/*
 * Holds the custom list number that CustomAttributeValidation loads and searches against.
 */
namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal record CustomAttributeValidationSettings
{
	public int CustomNumber { get; init; }
}
