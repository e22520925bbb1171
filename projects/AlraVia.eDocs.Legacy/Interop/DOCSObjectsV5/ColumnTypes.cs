namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// A profile column's type (the values of 028's V6 ColumnTypes).
    /// </summary>
    public enum ColumnTypes
    {
        CT_VARCHAR = 0,
        CT_DATE = 1,
        CT_INTEGER = 4
    }
}
