/*
 * Wraps a SharePoint client context to find users and groups and to turn a login or group name
 * into a person-column value. Search runs a query for site users (or ParentGroup's users) and one
 * for site groups, as IncludeUsers and IncludeGroups ask, then filters the results in memory by
 * the search text. Disposing of the searcher disposes of the context it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// Searches a site's users (or the members of ParentGroup) and groups by name, login or e-mail, and gives the
    /// value a person column stores for a member; holds its client context until disposed.
    /// </summary>
    public class PeopleSearcher : IDisposable
    {
        private readonly ClientContext _clientContext;
        private readonly IContextBase _logger;

        public PeopleSearcher(ClientContext client_context, IContextBase logger)
        {
            _clientContext = client_context;
            _logger = logger;
        }

        public bool IncludeUsers { get; set; }
        public bool IncludeGroups { get; set; }
        public string ParentGroup { get; set; }

        public IEnumerable<MemberInfo> Search(string text)
        {
            // Null or empty text matches everything; otherwise a case-insensitive substring of any
            // non-null value counts, e.g. "smi" matches the title "Jo Smith".
            bool Matches(params string[] values) => string.IsNullOrEmpty(text) || values.Any(v => v != null && v.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);

            var found = new List<MemberInfo>();
            if (IncludeUsers)
            {
                // With ParentGroup set, only that group's users are read; with neither flag set,
                // Search returns an empty list.
                var users = string.IsNullOrEmpty(ParentGroup) ? _clientContext.Web.SiteUsers : _clientContext.Web.SiteGroups.GetByName(ParentGroup).Users;
                // Only principals of type User are loaded, so groups inside ParentGroup are not
                // listed as users.
                var loaded = _clientContext.LoadQuery(users.Where(u => u.PrincipalType == PrincipalType.User));
                _clientContext.ExecuteQuery();
                // Users are matched on title, login or e-mail, keyed by login name and shown by
                // title.
                found.AddRange(loaded.Where(u => Matches(u.Title, u.LoginName, u.Email)).Select(u => new MemberInfo { Key = u.LoginName, DisplayText = u.Title }));
            }
            if (IncludeGroups)
            {
                var groups = _clientContext.LoadQuery(_clientContext.Web.SiteGroups);
                _clientContext.ExecuteQuery();
                // Groups are matched, keyed and shown by title and marked IsGroup.
                found.AddRange(groups.Where(g => Matches(g.Title)).Select(g => new MemberInfo { Key = g.Title, DisplayText = g.Title, IsGroup = true }));
            }
            _logger.LogDebugMessage(LogLevel.Trace, "People search '{0}' found {1}", text, found.Count);
            return found;
        }

        /// <summary>
        /// "Id;#Title" of the user with this login, or of the group with this name.
        /// </summary>
        public string GetFieldValueForLoginName(string login_name)
        {
            var groups = _clientContext.LoadQuery(_clientContext.Web.SiteGroups);
            _clientContext.ExecuteQuery();
            // A group whose title equals the name wins over any user; otherwise EnsureUser
            // resolves the login. E.g. a group with Id 7 titled Editors gives "7;#Editors".
            Principal principal = groups.FirstOrDefault(g => g.Title == login_name);
            if (principal == null)
            {
                principal = _clientContext.Web.EnsureUser(login_name);
                _clientContext.Load(principal);
                _clientContext.ExecuteQuery();
            }
            return $"{principal.Id};#{principal.Title}";
        }

        public void Dispose() => _clientContext.Dispose();
    }
}
