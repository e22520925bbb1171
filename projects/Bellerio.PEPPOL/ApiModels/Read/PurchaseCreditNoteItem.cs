namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

/// <summary>One line of a purchase credit note as the API returns it.</summary>
public class PurchaseCreditNoteItem
{
    public string ItemId { get; set; }

    public string Description { get; set; }

    public decimal Quantity { get; set; }

    public decimal UnitPrice { get; set; }

    public decimal Amount { get; set; }

    public decimal TaxAmount { get; set; }

    /// <summary>The tax rate in percent; null when the line has none.</summary>
    public int? TaxPer { get; set; }
}
