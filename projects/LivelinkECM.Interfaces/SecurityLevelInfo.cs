/*
 * A security clearance level a user may give: its number and name.
 */
namespace LivelinkECM.Interfaces
{
    public class SecurityLevelInfo
    {
        public int Level;
        public string Name;
    }
}
