// Stands in for Microsoft.SharePoint.Client's users, groups, role definitions and SharePointOnlineCredentials: users
// and groups are read from the stand-in site; item permissions are not kept there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum PrincipalType { None = 0, User = 1, DistributionList = 2, SecurityGroup = 4, SharePointGroup = 8, All = 15 }

    public class SharePointOnlineCredentials : ICredentials
    {
        readonly NetworkCredential _credential;
        public SharePointOnlineCredentials(string username, SecureString password)
        {
            var ptr = Marshal.SecureStringToGlobalAllocUnicode(password);
            try { _credential = new NetworkCredential(username, Marshal.PtrToStringUni(ptr)); }
            finally { Marshal.ZeroFreeGlobalAllocUnicode(ptr); }
        }
        /// <summary>
        /// Hands back the stored user name and password for Basic authorization, whereas the
        /// library's class obtains a SharePoint Online sign-in cookie.
        /// </summary>
        public NetworkCredential GetCredential(Uri uri, string auth_type) => _credential;
    }

    public class Principal : ClientObject
    {
        internal Principal(ClientRuntimeContext context, JObject data) : base(context, data) { }
        public int Id => (int)P("Id");
        public string Title => (string)P("Title");
        public string LoginName => (string)P("LoginName");
        public PrincipalType PrincipalType => (PrincipalType)(int)P("PrincipalType");
    }

    public class User : Principal
    {
        readonly string _web;
        readonly string _login;
        internal User(ClientContext context, string web, string login) : base(context, null) { _web = web; _login = login; }
        internal User(ClientContext context, JObject data) : base(context, data) { }
        protected override JObject Fetch() => (JObject)Ctx.Call("GET", "user", Q("web", _web, "login", _login));
        public string Email => (string)P("Email");
    }

    public class UserCollection : ClientObjectCollection<User>
    {
        readonly string _web;
        readonly JArray _users;
        internal UserCollection(ClientContext context, string web, JArray users = null) : base(context) { _web = web; _users = users; }
        protected override IEnumerable<User> FetchItems()
            => (_users ?? Ctx.Call("GET", "users", Q("web", _web))).Select(u => new User(Ctx, (JObject)u));
    }

    public class Group : Principal
    {
        internal Group(ClientContext context, JObject data) : base(context, data) { }
        public UserCollection Users => new UserCollection(Ctx, null, (JArray)P("Users"));
    }

    public class GroupCollection : ClientObjectCollection<Group>
    {
        readonly string _web;
        internal GroupCollection(ClientContext context, string web) : base(context) { _web = web; }
        protected override IEnumerable<Group> FetchItems() => Ctx.Call("GET", "groups", Q("web", _web)).Select(g => new Group(Ctx, (JObject)g));
        /// <summary>
        /// Fetches the groups at once and throws straight away for an unknown name, whereas the
        /// library returns a group and reports the error on ExecuteQuery.
        /// </summary>
        public Group GetByName(string name) => FetchItems().FirstOrDefault(g => g.Title == name)
            ?? throw new ServerException($"Group cannot be found: {name}", "Microsoft.SharePoint.SPException");
    }

    public class RoleDefinition : ClientObject
    {
        internal RoleDefinition(ClientContext context, JObject data) : base(context, data) { }
        public string Name => (string)P("Name");
    }

    public class RoleDefinitionCollection : ClientObjectCollection<RoleDefinition>
    {
        readonly string _web;
        internal RoleDefinitionCollection(ClientContext context, string web) : base(context) { _web = web; }
        protected override IEnumerable<RoleDefinition> FetchItems()
            => Ctx.Call("GET", "roles", Q("web", _web)).Select(r => new RoleDefinition(Ctx, new JObject { ["Name"] = r }));
    }

    public class RoleDefinitionBindingCollection : List<RoleDefinition>
    {
        public RoleDefinitionBindingCollection(ClientRuntimeContext context) { }
    }

    public class RoleAssignmentCollection
    {
        readonly ClientRuntimeContext _context;
        internal RoleAssignmentCollection(ClientRuntimeContext context) { _context = context; }
        /// <summary>
        /// Queues a failure, so the next ExecuteQuery throws instead of adding the role assignment
        /// as the library does.
        /// </summary>
        public void Add(Principal principal, RoleDefinitionBindingCollection role_bindings) => _context.Queue(() => throw ListItem.Unkept("item permissions"));
    }
}
