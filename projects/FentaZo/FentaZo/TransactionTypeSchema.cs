using System.Collections.Generic;

namespace RenlaRen.FentaZo
{
    /// <summary>A transaction type's name and the fields of its record schema.</summary>
    internal class TransactionTypeSchema
    {
        public string Name { get; set; }

        public List<TransactionTypeField> Fields { get; set; }
    }
}
