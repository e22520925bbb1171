namespace ThereforePlugin.Therefore
{
    /// <summary>
    /// The kinds of category field the plugin tells apart; keyword fields are custom fields on the server.
    /// </summary>
    public enum CategoryFieldTypes
    {
        String,
        Integer,
        Date,
        Currency,
        Boolean,
        Label,
        Custom,
        NumericCounter,
        TextCounter,
        Table,
        SingleKeyword,
        MultipleKeyword
    }
}
