/*
 * Declares no named values; a default property of this type holds zero.
 */
namespace PriraTor.Configuration.Models;

public enum TemplateAlignmentTypes
{
}
