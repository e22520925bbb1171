namespace T1FinancialsPlugin
{
    /// <summary>
    /// The invoice values Upload_Class reads from the upload fields; dates as yyyy-MM-dd.
    /// </summary>
    public struct InvoiceDetails
    {
        public string ImageFileName;
        public string ImageFolderName;
        public string BatchDocID;
        public string Narrative;
        public string CreditorNo;
        public string ABN;
        public string InvoiceNo;
        public string Date;
        public string DueDate;
        public double InvoiceAmt;
        public string LedgerCode;
        public string CurrencyCode;
        public string VatType;
        public string VatRateCode;
        public double VatRateAmount;
        public string ProcessingGroup;
    }
}
