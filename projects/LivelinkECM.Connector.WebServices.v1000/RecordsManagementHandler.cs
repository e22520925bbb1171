/*
 * Wraps the Records Management service client for one signed-in session. Initialise must run
 * before any other member, since it stores the logger and authentication token and builds the
 * client. The two classification queries pass a fresh token header into Common.ServiceCall.Run and
 * map RMClassDefInfo replies to ClassificationInfo. The two actions go through the private Run,
 * which turns a false reply or an exception into false and records a message for GetErrorMessage.
 * _lastErrorMessage is the only state shared between calls, and only failures change it.
 */
using System;
using System.Linq;
using System.ServiceModel;
using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;
using RM = PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV100;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    /// <summary>
    /// Records Management on the 10.0 services, on the session the connection signed in. Calls go through
    /// ServiceCall here, as the 10.5 connector's client (of the first commit) does not.
    /// </summary>
    public class RecordsManagementHandler : IRecordsManagement
    {
        private IConnectorLogger _logger;
        private RM.RecordsManagementClient _client;
        private string _authenticationToken;
        /// <summary>
        /// A successful Run leaves this unchanged, so GetErrorMessage can still report an earlier
        /// failure after later calls succeed.
        /// </summary>
        private string _lastErrorMessage = "";

        public void Initialise(IConnectorLogger logger, SessionInfo session, bool use_windows_authentication)
        {
            _logger = logger;
            _authenticationToken = session.AuthenticationToken;
            // The endpoint is the host string with "/les-services/recordsmanagement.svc" appended,
            // so a host ending in a slash gives a double slash. ModuleBinding.Create picks the
            // binding from the same host and the Windows-authentication flag.
            _client = new RM.RecordsManagementClient(ModuleBinding.Create(session.Host, use_windows_authentication),
                new EndpointAddress(session.Host + "/les-services/recordsmanagement.svc"));
        }

        public ClassificationInfo GetClassificationRoot()
        {
            var token = Token();
            // Unlike ApplyClassification and MarkOfficial, nothing is caught here, so any
            // exception that ServiceCall.Run lets through reaches the caller and is not kept for
            // GetErrorMessage.
            return Convert(Common.ServiceCall.Run(() => _client.RMGetClassificationRoot(ref token)));
        }

        public ClassificationInfo[] GetClassificationChildren(int classification_id)
        {
            var token = Token();
            // A null reply becomes an empty array, so a node without children gives zero elements
            // rather than null.
            return (Common.ServiceCall.Run(() => _client.RMGetClassificationChildren(ref token, classification_id)) ?? new RM.RMClassDefInfo[0]).Select(Convert).ToArray();
        }

        public bool ApplyClassification(int node_id, int classification_id, ClassifyInfo fields)
        {
            // fields is dereferenced before Run starts, so a null fields throws out of the method
            // instead of returning false.
            var info = new RM.RMAdditionalInfo
            {
                Accession = fields.Accession, Addressee = fields.Addressee, CyclePeriod = fields.CyclePeriod,
                DocDate = fields.DocDate, Essential = fields.Essential, Establishment = fields.Establishment, LastReviewDate = fields.LastReviewDate,
                NextReviewDate = fields.NextReviewDate, Originator = fields.Originator, ReceivedDate = fields.ReceivedDate, RSI = fields.RSI,
                SentTo = fields.SentTo, Status = fields.Status, StatusDate = fields.StatusDate, Storage = fields.Storage, Subject = fields.Subject
            };
            return Run(() =>
            {
                var token = Token();
                return _client.RMApplyClassification(ref token, node_id, classification_id, info, null);
            });
        }

        public bool MarkOfficial(int node_id)
        {
            return Run(() =>
            {
                var token = Token();
                return _client.RMMarkOfficial(ref token, node_id);
            });
        }

        /// <summary>
        /// A token header for one call, so that a reply that brings none back leaves the session's token as it is.
        /// </summary>
        private RM.OTAuthentication Token()
        {
            return new RM.OTAuthentication { AuthenticationToken = _authenticationToken };
        }

        public string GetErrorMessage()
        {
            // The fixed prefix marks the text as coming from this handler, and the rest is
            // whatever the last failed Run stored.
            return "RecordsManagementV10_Class: " + _lastErrorMessage;
        }

        /// <summary>
        /// A call that the server refuses or that fails is false, with its message kept for GetErrorMessage.
        /// </summary>
        private bool Run(Func<bool> call)
        {
            try
            {
                if (Common.ServiceCall.Run(call))
                {
                    return true;
                }
                // A false reply carries no exception, so a fixed message stands in for the
                // server's reason.
                _lastErrorMessage = "The server refused the request";
            }
            catch (Exception ex)
            {
                // The exception is logged and then swallowed, so callers see only false and must
                // ask GetErrorMessage for the reason.
                _logger.LogException(ex);
                _lastErrorMessage = ex.Message;
            }
            return false;
        }

        private static ClassificationInfo Convert(RM.RMClassDefInfo info)
        {
            // Comparing with true turns an unset (null) HasChildren into false.
            return new ClassificationInfo { ID = info.NodeID, Name = info.Name, HasChildren = info.HasChildren == true };
        }
    }
}
