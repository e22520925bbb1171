namespace AlfrescoPlugin.Alfresco
{
    /// <summary>
    /// One read/write property of an aspect; DataType is "text", "int", "double", "boolean" or "datetime".
    /// </summary>
    class PropertyInfo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public bool Mandatory { get; set; }
        public string DefaultValue { get; set; }
        public string DataType { get; set; }
    }
}
