/*
 * Enumeration in the configuration models; fields of this type start at zero.
 */
namespace PriraTor.Configuration.Models;

public enum InvoiceItemTypes
{
}
