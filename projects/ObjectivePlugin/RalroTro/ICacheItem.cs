namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// An id;name line of a RALROTRO cache file.
    /// </summary>
    internal interface ICacheItem
    {
        string Id { get; set; }
        string Name { get; set; }
    }
}
