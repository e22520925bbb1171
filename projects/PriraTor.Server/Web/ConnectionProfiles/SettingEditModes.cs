/*
 * The two ways a setting can be edited: free-form or guided entry.
 */
namespace PriraTor.Server.Web.ConnectionProfiles
{
    public enum SettingEditModes
    {
        FreeFormEntry,
        GuidedEntry
    }
}
