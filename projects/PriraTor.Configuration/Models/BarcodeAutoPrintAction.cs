/*
 * Type of BarcodePrintTemplateConfiguration.AutoPrintAction; a new template holds value 0.
 */
namespace PriraTor.Configuration.Models;

public enum BarcodeAutoPrintAction
{
}
