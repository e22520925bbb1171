namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// A document type a scanner batch allows, as cached by id and name.
    /// </summary>
    internal class DocumentType : ICacheItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
