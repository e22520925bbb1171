namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// A user or group; the names, email and department are set for users only.
    /// </summary>
    public class MemberInfo
    {
        public int ID;
        public string UserName;
        public bool IsGroup;
        public string FirstName;
        public string LastName;
        public string Email;
        public string Department;
    }
}
