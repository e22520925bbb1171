namespace PriraTor.WebApps.API;

/// <summary>
/// Where a WebApps API client sends its requests, with the API key and the user it acts for.
/// </summary>
public class ApiConfiguration
{
    public ApiConfiguration(string endpoint)
    {
        Endpoint = endpoint;
    }

    public string Endpoint { get; }

    public string Key { get; set; }

    public string Impersonate { get; set; }
}
