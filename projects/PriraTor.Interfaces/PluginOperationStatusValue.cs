namespace PriraTor.Interfaces
{
    /// <summary>
    /// The same status codes under the names 015 uses.
    /// </summary>
    public enum PluginOperationStatusValue
    {
        STAT_PLUGIN_NO_CHANGE = 0,
        STAT_PLUGIN_SUCCESS = 1
    }
}
