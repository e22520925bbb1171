/*
 * Opens and closes WebTalk sessions through basic HTTP SOAP clients built by HttpUtil. Create
 * calls the createsession service with the given credentials. It keeps the returned session and
 * user ids together with the URL, credentials and credential type, so later clients such as
 * WcfClientBase can reuse them. Close calls destroysession and passes the session id in a
 * WebTalk-Session-Id SOAP header. The static constructor replaces the process-wide server
 * certificate callback before the type is first used.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Utils;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.CreateSession;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.DestroySession;
using Microsoft.Extensions.Logging;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
  internal class ObjectiveSession
  {
    /// <summary>
    /// Runs once, before the type is first used. The callback accepts a server certificate only
    /// when the platform reports no SSL policy errors. It is set globally on ServicePointManager,
    /// so it also governs other connections in the process.
    /// </summary>
    static ObjectiveSession()
    {
      System.Net.ServicePointManager.ServerCertificateValidationCallback =
        new System.Net.Security.RemoteCertificateValidationCallback(
        (sender, cert, chain, sslPolicyErrors) =>
        {
          return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
      );
    }

    /// <summary>
    /// Private, so instances come only from Create. CreatedOn is local time at construction, not a
    /// value from the server.
    /// </summary>
    private ObjectiveSession(Uri server_url, Credentials credentials, CredentialTypes credential_type, string session_id, string user_id)
    {
      ServerUrl = server_url;
      this.Credentials = credentials;
      CredentialType = credential_type;
      SessionId = session_id;
      UserId = user_id;
      CreatedOn = DateTime.Now;
    }

    public Uri ServerUrl { get; }
    public string SessionId { get; }
    public Credentials Credentials { get; }
    public CredentialTypes CredentialType { get; }
    public string UserId { get; }
    public DateTime CreatedOn { get; }

    /// <summary>
    /// Blocking call. The createsession request carries no session header, only the HTTP
    /// credentials. The returned idSession and idUser are stored as given, without checks.
    /// </summary>
    internal static ObjectiveSession Create(ILogger logger, Uri server_url, Credentials credentials, CredentialTypes credential_type)
    {
      logger.LogInformation($"Creating session: ServerUrl={server_url}, CredentialType={credential_type}, Domain={credentials.Domain} Username={credentials.UserName}");

      createsessionPortTypeClient createsession_client = HttpUtil.CreateBasicHttpClient<createsessionPortTypeClient, createsessionPortType>(server_url, "services/createsession", credentials, credential_type);

      WebTalk.CreateSession.createsessionResult result = createsession_client.send(new WebTalk.CreateSession.createsessionRequest());

      logger.LogInformation("SessionId=" + result.idSession + ", UserId=" + result.idUser);

      return new ObjectiveSession(server_url, credentials, credential_type, result.idSession, result.idUser);
    }

    /// <summary>
    /// Builds a fresh destroysession client from the URL and credentials stored on the session. The
    /// session object itself is unchanged and still holds its id afterwards.
    /// </summary>
    internal static void Close(ILogger logger, ObjectiveSession session)
    {
      logger.LogInformation("Destorying session: SessionId=" + session.SessionId);

      var destroysession_client = HttpUtil.CreateBasicHttpClient<destroysessionPortTypeClient, destroysessionPortType>(session.ServerUrl, "services/destroysession", session.Credentials, session.CredentialType);
      // The header is attached only to messages sent while this scope is current, so send must
      // stay inside the using block.
      using (new OperationContextScope(destroysession_client.InnerChannel))
      {
        MessageHeader session_id_header = MessageHeader.CreateHeader("WebTalk-Session-Id", "", session.SessionId);
        OperationContext.Current.OutgoingMessageHeaders.Add(session_id_header);

        destroysession_client.send(new destroysessionRequest());
      }
    }
  }
}
