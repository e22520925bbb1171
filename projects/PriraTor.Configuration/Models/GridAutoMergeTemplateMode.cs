/*
 * Type of GridInputDocumentConfiguration.AutoMergeTemplateMode; a fresh document holds zero.
 */
namespace PriraTor.Configuration.Models;

public enum GridAutoMergeTemplateMode
{
}
