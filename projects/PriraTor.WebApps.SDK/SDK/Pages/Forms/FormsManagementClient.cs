using System.Net.Http;
using PriraTor.WebApps.API;

namespace PriraTor.WebApps.SDK.Pages.Forms;

/// <summary>
/// The forms management API, on the configuration and HttpClient given.
/// </summary>
public class FormsManagementClient
{
    private readonly ApiConfiguration _configuration;
    private readonly HttpClient _httpClient;

    public FormsManagementClient(ApiConfiguration configuration, HttpClient http_client)
    {
        _configuration = configuration;
        _httpClient = http_client;
    }
}
