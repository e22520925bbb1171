/*
 * Keeps a list of sessions and reuses the first one whose server, credential type, domain, user
 * name and password match the requested settings, otherwise creating and storing a new one.
 * GetSession turns any failure into a false result plus a message instead of an exception.
 * RemoveAll closes and forgets every stored session, and Dispose simply calls it.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalk
{
	internal class SessionManager
	{
		private readonly ILogger _logger;
		private readonly List<ObjectiveSession> _sessions;

		public SessionManager(ILogger logger)
		{
			this._logger = logger;
			_sessions = new List<ObjectiveSession>();
		}

		private ObjectiveSession Create(ConnectionSettings settings)
		{
			var credentials = new Credentials(settings.Domain, settings.UserName, settings.Password);
			var session = ObjectiveSession.Create(this._logger, settings.ServerUrl, credentials, settings.CredentialType);
			// The session is stored only after ObjectiveSession.Create returns, so a create that
			// throws leaves the list unchanged.
			_sessions.Add(session);

			return session;
		}

		private ObjectiveSession? Get(ConnectionSettings settings)
		{
			foreach (var session in _sessions)
			{
				// Domain and user name compare ignoring case, the password compares
				// case-sensitively, and sessions are checked in the order they were created.
				if (Equals(settings.ServerUrl, session.ServerUrl) &&
				    settings.CredentialType == session.CredentialType &&
				    string.Equals(settings.Domain, session.Credentials.Domain, StringComparison.CurrentCultureIgnoreCase) &&
				    string.Equals(settings.UserName, session.Credentials.UserName, StringComparison.CurrentCultureIgnoreCase) &&
				    string.Equals(settings.Password, session.Credentials.Password, StringComparison.CurrentCulture))
				{
					_logger.LogDebug(
						$"Found session: ServerUrl={session.ServerUrl}, CredentialType={session.CredentialType}, Domain={session.Credentials.Domain}, UserName={session.Credentials.UserName}");
					return session;
				}
			}

			return null;
		}

		private ObjectiveSession GetOrCreate(ConnectionSettings settings)
		{
			var session = Get(settings);
			if (session is null)
			{
				_logger.LogInformation("Creating new session");
				session = Create(settings);
			}

			return session;
		}

		public bool GetSession(ConnectionSettings settings, out ObjectiveSession? session, out string? error_message)
		{
			session = null;
			error_message = null;

			try
			{
				session = GetOrCreate(settings);
				return true;
			}
			catch (Exception ex)
			{
				// The full exception is logged, only its message goes back to the caller, and
				// session stays null.
				_logger.LogWarning(ex, ex.ToString());
				error_message = ex.Message;
				return false;
			}
		}

		public void RemoveExpired()
		{
		}

		public void RemoveAll()
		{
			// Iterates over a copy because each session is removed from the list inside the loop.
			foreach (var session in new List<ObjectiveSession>(this._sessions))
			{
				try
				{
					// A failing close is only logged, and the session is removed from the list
					// either way.
					ObjectiveSession.Close(this._logger, session);
				}
				catch (Exception ex)
				{
					_logger.LogWarning(ex, ex.ToString());
				}

				_logger.LogInformation("Removing session: SessionId=" + session.SessionId);
				_sessions.Remove(session);
			}
		}

		public void Dispose()
		{
			RemoveAll();
		}
	}
}
