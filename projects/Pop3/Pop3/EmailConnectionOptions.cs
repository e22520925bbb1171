/*
 * Holds the server, port, security mode and credentials for one POP3 login, and tests two such
 * sets for equality.
 */
namespace Pop3Connector.Pop3
{
	internal class EmailConnectionOptions
	{
		public string Server { get; set; }

		public int Port { get; set; }

		public Types.SecurityTypes SecurityType { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		#region Internal Static Methods

		internal bool Equals(EmailConnectionOptions connect_options)
		{
			return Equals(this, connect_options);
		}

		/// <summary>
		/// Server and Username match ignoring case, while Port, Password and SecurityType must
		/// match exactly. Both arguments must be non-null, because their members are read without
		/// checks.
		/// </summary>
		internal static bool Equals(EmailConnectionOptions connect_options1, EmailConnectionOptions connect_options2)
		{
			return 0 == string.Compare(connect_options1.Server, connect_options2.Server, true) &&
				   connect_options1.Port == connect_options2.Port &&
				   0 == string.Compare(connect_options1.Username, connect_options2.Username, true) &&
				   connect_options1.Password == connect_options2.Password &&
				   connect_options1.SecurityType == connect_options2.SecurityType;
		}

		#endregion
	}
}
