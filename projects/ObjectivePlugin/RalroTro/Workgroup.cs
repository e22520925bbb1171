namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// A workgroup a scanner batch's business unit distributes work to, as cached by id and name.
    /// </summary>
    internal class Workgroup : ICacheItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
