/*
 * Pairs connection options with the server version they produced.
 */
namespace PriraTor.Connectors.PriraTorServer.Client;

public class Session
{
    public ConnectionOptions Options { get; set; }

    public string ServerVersion { get; set; }
}
