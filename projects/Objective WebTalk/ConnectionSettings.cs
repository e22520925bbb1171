/*
 * Holds the server address, credential type and login details that SessionManager matches sessions
 * on.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Library;
using System;

namespace PriraTor.Connectors.ObjectiveWebTalk
{
	internal class ConnectionSettings
	{
		public Uri ServerUrl { get; set; }
		public CredentialTypes CredentialType { get; set; }
		public string Domain { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
	}
}
