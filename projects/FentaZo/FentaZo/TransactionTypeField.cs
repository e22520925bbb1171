namespace RenlaRen.FentaZo
{
    /// <summary>A field of a transaction type's schema; Type is its XML Schema type as written (e.g. "xs:date").</summary>
    internal class TransactionTypeField
    {
        public string Name { get; set; }

        public string Type { get; set; }
    }
}
