using System.Data.Odbc;

using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Odbc.Client
{
    /// <summary>
    /// Opens the ODBC connection the connection settings describe. A null connection comes with the error text, already
    /// logged and shown to the user; the caller owns and disposes a connection it gets.
    /// </summary>
    internal interface IOdbcConnectionFactory
    {
        (OdbcConnection, string error_msg) OpenConnection(IContext context, ISettings connection_settings);
    }
}
