/*
 * XML shape of a purchase invoice and its line items for XmlSerializer, with the same elements as
 * the credit note model but its own Type text and item class. Every value except TaxType,
 * DownloadCount and the item TaxRate is carried as a string, so totals and dates pass through
 * unparsed. It implements IInvoiceType, so it can be handled together with credit notes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;
using PriraTor.Connectors.Sdk.Client;
using Bellerio = PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

namespace PriraTor.Connectors.Bellerio.PEPPOL.Xml.Models
{
    [DataContract]
    public class PurchaseInvoice : IInvoiceType
    {
        #region Properties

        [XmlElement("Type")]
        public string Type
        {
            get => "PurchaseInvoice";
            // Writes always emit "PurchaseInvoice"; assigning, including during deserialisation of
            // a Type element, throws NotSupportedException.
            set => throw new System.NotSupportedException();
        }

        [XmlElement("InvoiceId")]
        public string InvoiceId { get; set; }

        [XmlElement("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        [XmlElement("PurchaseNumber")]
        public string PurchaseNumber { get; set; }

        [XmlElement("CustomerAbn")]
        public string CustomerAbn { get; set; }

        [XmlElement("SupplierAbn")]
        public string SupplierAbn { get; set; }

        [XmlElement("CustomerName")]
        public string CustomerName { get; set; }

        [XmlElement("SupplierName")]
        public string SupplierName { get; set; }

        [XmlElement("CustomerEmail")]
        public string CustomerEmail { get; set; }

        [XmlElement("SupplierEmail")]
        public string SupplierEmail { get; set; }

        [XmlElement("IssueDate")]
        public string IssueDate { get; set; }

        [XmlElement("DueDate")]
        public string DueDate { get; set; }

        [XmlElement("Amount")]
        public string Amount { get; set; }

        [XmlElement("SubTotal")]
        public string SubTotal { get; set; }

        [XmlElement("Tax")]
        public string Tax { get; set; }

        /// <summary>
        /// An int, so an absent element deserialises as 0 rather than as no value.
        /// </summary>
        [XmlElement("TaxType")]
        public int TaxType { get; set; }

        [XmlElement("DownloadCount")]
        public int DownloadCount { get; set; }

        [XmlElement("PdfData")]
        public string PdfData { get; set; }

        /// <summary>
        /// Items are wrapped in one Items element with an Item child per entry; null omits the
        /// wrapper.
        /// </summary>
        [XmlArray("Items")]
        [XmlArrayItem("Item")]
        public List<PurchaseInvoiceItem> Items { get; set; }

        #endregion
    }

    /// <summary>
    /// Line entry of a purchase invoice; Quantity and UnitPrice are strings, so no product against
    /// Amount is computed here.
    /// </summary>
    [DataContract]
    public class PurchaseInvoiceItem
    {
        #region Properties

        [XmlElement("ItemId")]
        public string ItemId { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("Quantity")]
        public string Quantity { get; set; }

        [XmlElement("UnitPrice")]
        public string UnitPrice { get; set; }

        [XmlElement("Amount")]
        public string Amount { get; set; }

        [XmlElement("TaxAmount")]
        public string TaxAmount { get; set; }

        /// <summary>
        /// Nullable, so a line can omit its rate while TaxAmount still holds text.
        /// </summary>
        [XmlElement("TaxRate")]
        public int? TaxRate { get; set; }

        #endregion
    }
}
