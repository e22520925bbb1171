using System;
using System.Reflection;
using ConveyanceLink.Core;
using ConveyanceLink.Core.VersionControl;
using BriteVex.Helpers;
using NorraTo;
using Evosquare.Core.DataAccess;

namespace BriteVex
{
    /// <summary>
    /// Holds the database and the logged-in user. Connect must run before any library call because
    /// it sets static connection strings.
    /// </summary>
    public class Connection
    {
        public Database Database { get; private set; }
        public Guid UserID { get; private set; }

        /// <summary>
        /// Creates an instance of a connection to the Lorrotra database.
        /// </summary>
        /// <param name="database"></param>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        public Connection(Database database, string Username, string Password)
        {
            // Set before any library call that may depend on the main assembly.
            LANREROApplication.MainAssembly = Assembly.GetExecutingAssembly();

            this.Database = database;

            // To set the connection string
            Connect();

            // Login needs the connection string set by Connect. An empty Guid means the login
            // failed.
            UserID = UserFactory.Login(Username, Password);

            if (UserID == Guid.Empty)
                throw new Exception("Invalid user login");

            // The current user is set before the licence check, so that check runs in the user's
            // context.
            CurrentUser.SetCurrentUser(UserID);

            // The licence is checked only after a successful login.
            if (!CoreSettings.BriteVexEnabled)
                throw new Exception("Invalid license for API access");
        }

        /// <summary>
        /// Sets connection string and checks version.
        /// </summary>
        internal void Connect()
        {
            DbDataModifier.ConnectionString = Database.ConnectionString;
            CoreSettings.ConnectionString = Database.ConnectionString;
            // The version is checked on every Connect, so each library call fails if the database
            // build changes.
            CheckVersions();
        }

        /// <summary>
        /// Checks the build values of the database and api.
        /// </summary>
        private void CheckVersions()
        {
            int majorBuild;
            int minorBuild;
            VersionControl.GetCurrentDatabaseVersion(out majorBuild, out minorBuild);

            int apiBuild = InternalHelper.GetBuildAPIBuildNumber();

            // Only the database minor build is compared, against the API build number. The major
            // build is ignored.
            if (minorBuild != apiBuild)
                throw new Exception("API is incorrect version for the database. API is build " + apiBuild
                    + " and database is build " + minorBuild);
        }
    }
}
