namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Where a plugin's form settings are kept: for the whole plugin, or for its job, upload, KFI or KFI field use.
    /// </summary>
    public enum SettingStores
    {
        PluginGlobal,
        PluginJob,
        PluginUpload,
        PluginKfi,
        PluginKfiField
    }
}
