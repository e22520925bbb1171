/*
 * A console demo that connects to a server with fixed credentials. It prints the current user's
 * roles, mime types, document types and the fields of one transaction type schema, then waits for
 * a key.
 */
using System;
using System.Linq;
using FentaZo = RenlaRen.FentaZo;

namespace RenlaRen
{
	class Program
	{
		static void Main(string[] args)
		{
			var serverUri = new Uri("http://fentazo-server.example:8080/");

			var credentials = new FentaZo.Credentials { Username = "sample-user", Password = "<PASSWORD>" };

			var client = new FentaZo.ServiceClient(serverUri, credentials, null);

			// Roles arrive as one semicolon-separated string, so each role is printed on its own
			// line.
			var roles = client.GetCurrentUserRoles().Replace(';', '\n');

			Console.WriteLine("Roles\n*****\n{0}", roles);

			var mimeTypes = client.GetMimeTypes();

			Console.WriteLine("Mime Types\n*****\n{0}", string.Join("\n", mimeTypes.Select(i => $"-- Name={i.Name}; Id={i.ID}")));

			var docTypes = client.GetDocumentTypes();

			Console.WriteLine("Document Types\n*****\n{0}", string.Join("\n", docTypes.Select(i => $"-- Name={i.Name}; OutputSetting={i.OutputSetting}; TransactionId={i.TransactionType_ID}")));

			var fentaZoType = client.GetTransactionTypeSchema(76);

			Console.WriteLine("Transaction Type Fields\n*****\nName:{0}\nFields:\n{1}", fentaZoType.Name, string.Join("\n", fentaZoType.Fields.Select(field => $"-- Name={field.Name}; Type={field.Type}")));

			// Keeps the console open until a key is pressed.
			Console.ReadKey();
		}
	}
}
