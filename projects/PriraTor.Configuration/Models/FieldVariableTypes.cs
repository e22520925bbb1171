/*
 * Enumeration type declared in the models; its fields default to zero.
 */
namespace PriraTor.Configuration.Models;

public enum FieldVariableTypes
{
}
