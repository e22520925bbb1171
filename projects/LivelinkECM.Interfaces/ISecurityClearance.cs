using LivelinkECM.Interfaces.Classes;

namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// The Security Clearance module on a signed-in session: the levels and supplemental markings a user may
    /// give, and giving them to an item.
    /// </summary>
    public interface ISecurityClearance
    {
        void Initialise(IConnectorLogger logger, SessionInfo session, bool use_windows_authentication);
        SecurityLevelInfo[] GetUserSecurityLevels(int user_id);
        SuppMarkingInfo[] GetUserSuppMarkings(int user_id);
        bool SetItemSecurityLevel(int node_id, int level);
        bool SetItemSuppMarkings(int node_id, string[] supp_markings);
        string GetErrorMessage();
    }
}
