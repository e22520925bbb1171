/*
 * Registers itself as a client message inspector through the endpoint behavior hook, then adds a
 * fresh SecurityHeader to each outgoing request, which writes the Timestamp and UsernameToken when
 * the message is serialized. Replies are not inspected, and the binding, dispatch and validation
 * hooks do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace WSSecurity
{
    /// <summary>
    /// Adds a WS-Security header to every request of the endpoint it is added to: a timestamp (valid five
    /// minutes) and a UsernameToken carrying the password as text, for services that read the credentials
    /// from the message over plain HTTP.
    /// </summary>
    public class UsernameTokenBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Namespace of the Security header and of UsernameToken, Username and Password.
        /// </summary>
        private const string WSSE = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        /// <summary>
        /// Namespace of Timestamp, Created and Expires.
        /// </summary>
        private const string WSU = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        /// <summary>
        /// Type attribute value marking the password as sent in clear text.
        /// </summary>
        private const string PASSWORD_TEXT = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        private readonly string _username;
        private readonly string _password;

        public UsernameTokenBehavior(string username, string password)
        {
            _username = username;
            _password = password;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same instance is the inspector, so BeforeSendRequest runs for every request sent
            // through this endpoint.
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // A new header per request gives each message its own timestamp; the null return is
            // the correlation state, unused as AfterReceiveReply does nothing.
            request.Headers.Add(new SecurityHeader(_username, _password));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }

        private class SecurityHeader : MessageHeader
        {
            private readonly string _username;
            private readonly string _password;

            public SecurityHeader(string username, string password)
            {
                _username = username;
                _password = password;
            }

            public override string Name { get { return "Security"; } }

            public override string Namespace { get { return WSSE; } }

            /// <summary>
            /// Marks the header mustUnderstand, so a server that does not process it must reject
            /// the message.
            /// </summary>
            public override bool MustUnderstand { get { return true; } }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                // Read once so Created and Expires come from the same instant: Created
                // 12:00:00.000Z gives Expires 12:05:00.000Z.
                var now = DateTime.UtcNow;
                writer.WriteStartElement("wsu", "Timestamp", WSU);
                writer.WriteElementString("wsu", "Created", WSU, XmlConvert.ToString(now, "yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteElementString("wsu", "Expires", WSU, XmlConvert.ToString(now.AddMinutes(5), "yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteEndElement();
                // Timestamp is closed before UsernameToken opens; each WriteStartElement needs its
                // matching WriteEndElement, and the last two close Password and UsernameToken.
                writer.WriteStartElement("wsse", "UsernameToken", WSSE);
                writer.WriteElementString("wsse", "Username", WSSE, _username);
                writer.WriteStartElement("wsse", "Password", WSSE);
                writer.WriteAttributeString("Type", PASSWORD_TEXT);
                writer.WriteString(_password);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
