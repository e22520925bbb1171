/*
 * Implements ISecurityClearance against the RMSecManagement service, and Initialise must run
 * before any other call. Initialise stores the logger and the session's token, then builds the
 * client with the binding ModuleBinding chooses, at the session host followed by the
 * rmsecmanagement.svc path. Every later call sends a new header built from the stored token, so no
 * reply changes that token. The two read methods turn service records into the interface's info
 * types and let exceptions propagate. The two write methods go through Run, which turns a refusal
 * or an exception into false and keeps a message that GetErrorMessage returns with a class prefix.
 */
using System;
using System.Linq;
using System.ServiceModel;
using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;
using SC = PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    /// <summary>
    /// Security Clearance on the 10.0 services, on the session the connection signed in.
    /// </summary>
    public class SecurityClearanceHandler : ISecurityClearance
    {
        private IConnectorLogger _logger;
        private SC.RMSecManagementClient _client;
        /// <summary>
        /// Set once by Initialise; Token copies it into a fresh header for each call.
        /// </summary>
        private string _authenticationToken;
        /// <summary>
        /// Set only when a write fails and kept through later successes, so GetErrorMessage reports
        /// the most recent failure.
        /// </summary>
        private string _lastErrorMessage = "";

        public void Initialise(IConnectorLogger logger, SessionInfo session, bool use_windows_authentication)
        {
            _logger = logger;
            _authenticationToken = session.AuthenticationToken;
            // The service path is appended straight to the host string, so the host is expected to
            // have no trailing path.
            _client = new SC.RMSecManagementClient(ModuleBinding.Create(session.Host, use_windows_authentication),
                new EndpointAddress(session.Host + "/les-services/rmsecmanagement.svc"));
        }

        public SecurityLevelInfo[] GetUserSecurityLevels(int user_id)
        {
            var token = Token();
            // A null reply becomes an empty array, so the caller gets zero levels rather than
            // null.
            return (_client.GetUserSec(ref token, user_id) ?? new SC.RMSecLevelInfo[0])
                .Select(l => new SecurityLevelInfo { Level = l.Level, Name = l.Name }).ToArray();
        }

        public SuppMarkingInfo[] GetUserSuppMarkings(int user_id)
        {
            var token = Token();
            // As with the levels, a null reply is mapped to an empty result.
            return (_client.GetUserSuppMarks(ref token, user_id) ?? new SC.RMSecSuppMarkInfo[0])
                .Select(m => new SuppMarkingInfo { SuppMark = m.SuppMark, Description = m.Description }).ToArray();
        }

        public bool SetItemSecurityLevel(int node_id, int level)
        {
            // Unlike the read methods, an exception here is logged and comes back as false.
            return Run(() =>
            {
                var token = Token();
                return _client.SetItemSec(ref token, node_id, level);
            });
        }

        public bool SetItemSuppMarkings(int node_id, string[] supp_markings)
        {
            return Run(() =>
            {
                var token = Token();
                return _client.SetItemSuppMarks(ref token, node_id, supp_markings);
            });
        }

        /// <summary>
        /// A token header for one call, so that a reply that brings none back leaves the session's token as it is.
        /// </summary>
        private SC.OTAuthentication Token()
        {
            return new SC.OTAuthentication { AuthenticationToken = _authenticationToken };
        }

        public string GetErrorMessage()
        {
            return "SecurityClearanceV10_Class: " + _lastErrorMessage;
        }

        /// <summary>
        /// A call that the server refuses or that fails is false, with its message kept for GetErrorMessage.
        /// </summary>
        private bool Run(Func<bool> call)
        {
            try
            {
                if (call())
                {
                    return true;
                }
                // A plain false from the server still records a message, which tells a refusal
                // apart from an exception.
                _lastErrorMessage = "The server refused the request";
            }
            catch (Exception ex)
            {
                // The exception is logged before its message replaces the last error.
                _logger.LogException(ex);
                _lastErrorMessage = ex.Message;
            }
            return false;
        }
    }
}
