namespace RenlaRen.FentaZo
{
    /// <summary>How a DocumentField's value is typed.</summary>
    public enum FieldTypes
    {
        Boolean,
        Date,
        Decimal,
        Integer,
        String,
        Time
    }
}
