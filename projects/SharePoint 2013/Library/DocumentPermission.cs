using System.Collections.Generic;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// Roles to grant a group (GroupName) or a user (UserName, MemberName as login) on an uploaded document.
    /// </summary>
    public class DocumentPermission
    {
        public string GroupName { get; set; }
        public string UserName { get; set; }
        public string MemberName { get; set; }
        public IEnumerable<string> RoleNames { get; set; }
    }
}
