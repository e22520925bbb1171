// Stands in for the ManDMS coclass of the iManage WorkSite COM SDK and its sessions: a session signs in to the server
// kept in the folder its name gives (Store.cs), as a user listed there with that password, or trusted as the user
// the process runs as. Refusals are COMExceptions with the server's message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace IManage
{
    /// <summary>
    /// Keeps each session it adds so that Close can log them all out. A session signs in by finding
    /// the named user in its server folder's store and checking the password, or accepting any
    /// listed user for a trusted login. It then looks up databases by name, giving null for an
    /// unknown one.
    /// </summary>
    public class ManDMS : IManDMS, IManSessions
    {
        private readonly List<Session> _sessions = new List<Session>();

        public IManSessions Sessions => this;

        public IManSession Add(string server_name)
        {
            var session = new Session(server_name);
            _sessions.Add(session);
            return session;
        }

        public IManProfileSearchParameters CreateProfileSearchParameters() => new SearchParameters();

        public void Close() => _sessions.ForEach(s => s.Logout());

        internal static COMException Error(string message) => new COMException(message, unchecked((int)0x80004005));

        internal sealed class SearchParameters : List<KeyValuePair<imProfileAttributeID, string>>, IManProfileSearchParameters
        {
            public void Add(imProfileAttributeID attribute, string value) => Add(new KeyValuePair<imProfileAttributeID, string>(attribute, value));
        }

        private sealed class Session : IManSession, IManDatabases
        {
            private Store _store;

            public Session(string server_name) => ServerName = server_name;

            public string ServerName { get; }

            public string UserID { get; private set; }

            public bool Connected => _store != null;

            public IManDatabases Databases => this;

            public void Login(string user_id, string password) => SignIn(user_id, user => Store.Text(user, "password") == password);

            public void TrustedLogin() => SignIn(Environment.UserName, user => true);

            private void SignIn(string user_id, Func<XElement, bool> accepts)
            {
                var store = Store.Open(ServerName) ?? throw Error($"Unable to connect to WorkSite server '{ServerName}'");
                var user = Store.Named(store.Root.Elements("user"), user_id).FirstOrDefault();
                if (user == null || !accepts(user))
                    throw Error($"Login failed for user '{user_id}': the user name or password is incorrect");
                (UserID, _store) = (Store.Text(user, "name"), store);
            }

            public void Logout() => _store = null;

            public IManDatabase ItemByName(string name)
            {
                var store = _store ?? throw Error("Not logged in");
                var database = Store.Named(store.Root.Elements("database"), name).FirstOrDefault();
                return database == null ? null : new Database(store, this, Store.Text(database, "name"));
            }
        }
    }
}
