namespace LUILib
{
    /// <summary>
    /// The count and field definitions of a record definition, which the DAS client (034) reads.
    /// </summary>
    public partial interface IDASRecordDef
    {
        int Count { get; }

        DASFieldDef this[int Index] { get; }
    }
}
