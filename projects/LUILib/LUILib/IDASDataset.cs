namespace LUILib
{
    /// <summary>
    /// The count and items of a dataset, which the DAS client (034) reads of a query's result.
    /// </summary>
    public partial interface IDASDataset
    {
        int Count { get; }

        DASRecord this[int Index] { get; }
    }
}
