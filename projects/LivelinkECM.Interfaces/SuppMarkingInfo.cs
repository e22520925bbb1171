/*
 * A supplemental marking a user may give, with its description.
 */
namespace LivelinkECM.Interfaces
{
    public class SuppMarkingInfo
    {
        public string SuppMark;
        public string Description;
    }
}
