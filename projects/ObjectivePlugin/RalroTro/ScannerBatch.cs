namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// A scanner batch (group) that documents are scanned in, as cached by id and name.
    /// </summary>
    internal class ScannerBatch : ICacheItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
