/*
 * Holds a user name, domain and password, and compares two such logins.
 */
using System;

namespace RenlaRen.FentaZo
{
	class Credentials
	{
		public string Username { get; set; }
		public string Domain { get; set; }
		public string Password { get; set; }

		/// <summary>
		/// Name and domain ignore case, but the password must match exactly; a null argument equals
		/// only an object whose fields are all null.
		/// </summary>
		public bool Equals(Credentials credentials) => string.Equals(Username, credentials?.Username, StringComparison.CurrentCultureIgnoreCase) && string.Equals(Domain, credentials?.Domain, StringComparison.CurrentCultureIgnoreCase) && string.Equals(Password, credentials?.Password, StringComparison.CurrentCulture);
	}
}
