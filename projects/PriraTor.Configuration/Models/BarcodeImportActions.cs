/*
 * Type of BarcodePrintTemplateConfiguration.LastImportAction, which starts at value 0.
 */
namespace PriraTor.Configuration.Models;

public enum BarcodeImportActions
{
}
