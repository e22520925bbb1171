using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriraTor.Connectors.iManageWork.Library;

namespace PriraTor.iManageWork.RestApi.Authentication;

/// <summary>
/// The "Login" authentication: signs in with a user id and password (api/v1/session/login) and keeps the session token
/// until it is refused.
/// </summary>
public class LoginAuthenticationHandler : IAuthenticationHandler
{
    private readonly HttpClient _http;
    private readonly Uri _serviceUrl;
    private readonly string _userId;
    private readonly string _password;
    private string _token;

    public LoginAuthenticationHandler(HttpClient http, Uri service_url, string user_id, string password)
    {
        _http = http;
        _serviceUrl = service_url;
        _userId = user_id;
        _password = password;
    }

    public bool CanBeInvalidated => true;

    public async Task<string?> GetAccessTokenAsync(CancellationToken cancellation_token)
    {
        if (_token != null)
            return _token;

        var login = new JObject { ["user_id"] = _userId, ["password"] = _password, ["persona"] = "user", ["application_name"] = "PriraTor" };
        using (var content = new StringContent(login.ToString(Formatting.None), Encoding.UTF8, "application/json"))
        using (var response = await _http.PostAsync(new Uri(_serviceUrl, "api/v1/session/login"), content, cancellation_token).ConfigureAwait(false))
        {
            if (!response.IsSuccessStatusCode)
                throw await RestClient.ToApiExceptionAsync(response).ConfigureAwait(false);
            var body = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            return _token = (string)body["X-Auth-Token"];
        }
    }

    public Task InvalidateAsync(CancellationToken cancellation_token)
    {
        _token = null;
        return Task.CompletedTask;
    }
}
