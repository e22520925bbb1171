namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models;

/// <summary>Marks the XML models of purchase documents (invoices and credit notes).</summary>
public interface IInvoiceType
{
}
