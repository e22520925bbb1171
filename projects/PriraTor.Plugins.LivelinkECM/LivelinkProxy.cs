/*
 * Loads the Content Server connector assembly that matches the server version from the plugin's
 * own folder. It then creates the connection, records management and security clearance handlers
 * from the types found in it. While Initialise runs, an AssemblyResolve handler is hooked up so
 * the connector's dependencies are also found in that folder, and it is removed again in a finally
 * block. The handler properties are null and Initialised is false until Initialise succeeds. The
 * static helpers build and split the "id||volume" strings that the plugin stores for nodes.
 */
#region Using Directives

using PriraTor.Plugins.LivelinkECM.Forms;
using System;
using System.IO;
using System.Reflection;

#endregion

namespace PriraTor.Plugins.LivelinkECM
{
    internal class LivelinkProxy
    {
        #region Constants

        private const string MODULE_NAME = "LivelinkProxy_Class";

        #endregion

        #region Member Variables

        private Connection _connection;

        /// <summary>
        /// Filled only by Initialise; RecordsManagement can stay null if the loaded assembly has no
        /// type for it, which KfiBrowse checks before browsing classifications.
        /// </summary>
        private global::LivelinkECM.Interfaces.ILapiConnection _livelinkConnectionHandler;
        private global::LivelinkECM.Interfaces.IRecordsManagement _recordsManagementHandler;
        private global::LivelinkECM.Interfaces.ISecurityClearance _securityClearanceHandler;

        /// <summary>
        /// Reset to false at the start of every Initialise, so a failed retry does not leave it
        /// true.
        /// </summary>
        private bool _initialised;

        #endregion

        #region Constructors

        internal LivelinkProxy(Connection connection)
        {
            this._connection = connection;
            this._initialised = false;
        }

        #endregion

        #region Properties

        internal bool Initialised
        {
            get { return _initialised; }
        }

        internal global::LivelinkECM.Interfaces.ILapiConnection Connector
        {
            get { return _livelinkConnectionHandler; }
        }

        internal global::LivelinkECM.Interfaces.IRecordsManagement RecordsManagement
        {
            get { return _recordsManagementHandler; }
        }

        internal global::LivelinkECM.Interfaces.ISecurityClearance SecurityClearance
        {
            get { return _securityClearanceHandler; }
        }

        #endregion

        #region Methods

        private System.Reflection.Assembly AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            Assembly execting_assembly = Assembly.GetExecutingAssembly();
            AssemblyName[] referenced_assemblies = execting_assembly.GetReferencedAssemblies();

            string assembly_full_path = "";

            foreach (AssemblyName assembly_name in referenced_assemblies)
            {
                if (assembly_name.FullName.Substring(0,assembly_name.FullName.IndexOf(","))
                    == args.Name.Substring(0,args.Name.IndexOf(",")))
                {
                    assembly_full_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    assembly_full_path = Path.Combine(assembly_full_path, args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll");
                    break;
                }
            }

            _connection.Logger.LogInfoNormal("Loading assembly: " + assembly_full_path);
            return Assembly.LoadFrom(assembly_full_path);
        }

        internal void Initialise(ConnectionInfo connection_info)
        {
            // Hooked up only for the duration of this method so the connector's dependencies
            // resolve from the plugin folder while it is loaded and its types are read.
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);
            try
            {
                string assembly = "";

                try
                {
                    assembly = "";
                    _initialised = false;

                    // 9.7 is rejected before any loading; the other versions choose which
                    // connector DLL to load.
                    switch (connection_info.ServerVersion)
                    {
                        case ServerVersions.V9_7:
                            throw new NotSupportedException("Livelink 9.7.X is no longer supported.");
                        case ServerVersions.V10_0:
                            assembly = "LivelinkECM.Connector.WebServices.v1000.dll";
                            break;
                        case ServerVersions.V10_5:
                            assembly = "LivelinkECM.Connector.WebServices.v1050.dll";
                            break;
                    }

                    string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    filename = Path.Combine(filename, assembly);

                    _connection.Logger.LogInfoDetail("Attempting to load assembly '" + filename + "'");

                    var assem = Assembly.LoadFile(filename);

                    // Every type that implements one of the three interfaces gets its own
                    // instance. If several types implement the same interface the last one wins,
                    // and a type implementing two interfaces is created twice.
                    foreach (var type in assem.GetTypes())
                    {
                        if (type.GetInterface(typeof(global::LivelinkECM.Interfaces.ILapiConnection).Name) != null)
                        {
                            _connection.Logger.LogInfoDetail("Creating instance of interface ILapiConnection in type: " + type.Name);
                            _livelinkConnectionHandler = (global::LivelinkECM.Interfaces.ILapiConnection)Activator.CreateInstance(type);
                        }
                        if (type.GetInterface(typeof(global::LivelinkECM.Interfaces.IRecordsManagement).Name) != null)
                        {
                            _connection.Logger.LogInfoDetail("Creating instance of interface IRecordsManagement in type: " + type.Name);
                            _recordsManagementHandler = (global::LivelinkECM.Interfaces.IRecordsManagement)Activator.CreateInstance(type);
                        }
                        if (type.GetInterface(typeof(global::LivelinkECM.Interfaces.ISecurityClearance).Name) != null)
                        {
                            _connection.Logger.LogInfoDetail("Creating instance of interface ISecurityClearance in type: " + type.Name);
                            _securityClearanceHandler = (global::LivelinkECM.Interfaces.ISecurityClearance)Activator.CreateInstance(type);
                        }
                    }

                    _connection.Logger.LogInfoNormal("Intialising instance of ILapiConnection" + assem.Location);
                    // The connection handler receives a logger wrapper so connector messages go to
                    // the plugin's logger; _initialised is set only after this call returns.
                    _livelinkConnectionHandler.Initialise(new ConnectorLogger(_connection.Logger));
                    
                    _initialised = true;
                }
                catch (NotSupportedException)
                {
                    // Rethrown unchanged so the caller sees the unsupported-version message
                    // instead of the generic one below.
                    throw;
                }
                catch (Exception ex)
                {
                    // The original exception is logged, then replaced by a message that names the
                    // server version.
                    _connection.Logger.LogException(ex);
                    switch (connection_info.ServerVersion)
                    {
                        case ServerVersions.V9_7:
                            throw new Exception("Unable to initialise the Content Server 9.7 connector.");
                        case ServerVersions.V10_0:
                            throw new Exception("Unable to initialise the Content Server 10.0 connector.");
                        case ServerVersions.V10_5:
                            throw new Exception("Unable to initialise the Content Server 10.5 connector.");
                    }

                }
            }
            finally
            {
                // Runs whether Initialise succeeded or threw; removing a new delegate works
                // because delegates compare equal when their target and method match.
                System.AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AssemblyResolve);
            }
        }

        /// <summary>
        /// Builds the stored node reference, for example node 1234 on volume 2000 gives
        /// "1234||2000".
        /// </summary>
        public static string GetNodeIdString(int node_id, int node_volume_id)
        {            
            return string.Format("{0}||{1}", node_id.ToString(), node_volume_id.ToString());
        }

        /// <summary>
        /// Accepts either "||" or "::" as the separator and leaves 0 for any part that is missing
        /// or not an integer. For example, "1234||2000" gives 1234 and 2000, "1234" gives 1234 and
        /// 0, and null or "" gives 0 and 0.
        /// </summary>
        public static void SplitNodeIdString(string value_string, out int node_id, out int node_volume_id)
        {
            node_id = 0;
            node_volume_id = 0;

            if (!string.IsNullOrEmpty(value_string))
            {
                string[] node_split = value_string.Split(new string[] { "||", "::" }, StringSplitOptions.None);

                if (node_split.Length > 0)
                {
                    int.TryParse(node_split[0], out node_id);
                }
                if (node_split.Length > 1)
                {
                    int.TryParse(node_split[1], out node_volume_id);
                }
            }
        }

        #endregion
    }
}
