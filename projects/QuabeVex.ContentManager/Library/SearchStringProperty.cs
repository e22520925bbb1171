namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// A record search in the Content Manager search language.
    /// </summary>
    internal class SearchStringProperty
    {
        public SearchStringProperty(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
