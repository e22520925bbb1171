namespace AlfrescoPlugin.Alfresco
{
    /// <summary>
    /// A custom property to set on upload: Type is the upload field type ("Text", "Int", "Double", "Boolean",
    /// "DateTime") and Value its text.
    /// </summary>
    class PropertyValue
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
    }
}
