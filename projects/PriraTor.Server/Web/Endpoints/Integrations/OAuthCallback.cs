/*
 * Handles the redirect an OAuth2 provider sends back after sign-in. The state query value is
 * base64-decoded into a JSON SignInContext that names a connection profile and a return URL. The
 * profile is loaded, and its settings manager supplies validated connection settings and
 * authentication options. A sign-in manager built from these finishes the token exchange through
 * HandleCallbackAsync. Any exception ends as a 500 carrying its message, and success redirects
 * only to a local URL.
 */
using System.Text;
using Ardalis.ApiEndpoints;
using PriraTor.Integrations.Authentication.OAuth2;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.Server.Web.Integrations.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PriraTor.Server.Web.Endpoints.Integrations;

/// <summary>
/// Open to anonymous callers. The profile the callback belongs to comes only from the decoded state
/// value.
/// </summary>
[AllowAnonymous]
public class OAuthCallback : EndpointBaseAsync.WithoutRequest.WithActionResult
{
    /// <summary>
    /// BuildCallbackUrlFromRequest also uses this path, so changing it changes the redirect URI
    /// handed to the sign-in manager as well.
    /// </summary>
    private const string API_PATH = "api/integrations/oAuthCallback";

    private readonly ILogger _logger;
    private readonly IConnectionProfileRepository _connectionProfileRepository;
    private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;
    private readonly OAuth2SignInManagerFactory _signInManagerFactory;

    public OAuthCallback(
        ILogger<OAuthCallback> logger,
        IConnectionProfileRepository connection_profile_repository,
        IConnectionSettingsManagerProvider connection_settings_manager_provider,
        OAuth2SignInManagerFactory signin_manager_factory)
    {
        _logger = logger;
        _connectionProfileRepository = connection_profile_repository;
        _connectionSettingsManagerProvider = connection_settings_manager_provider;
        _signInManagerFactory = signin_manager_factory;
    }

    [HttpGet(API_PATH)]
    [ApiExplorerSettings(IgnoreApi = true)]
    public override async Task<ActionResult> HandleAsync(CancellationToken cancellation_token = new CancellationToken())
    {
        try
        {
            // Get Sign-in context
            var state = Request.Query["state"].ToString();
            // A state that is not valid base64 or JSON throws here and ends in the catch block as
            // a 500. Only JSON that deserializes to null, such as the literal null, reaches the
            // 400 below.
            var context_json = Encoding.UTF8.GetString(Convert.FromBase64String(state));
            var signin_context = JsonConvert.DeserializeObject<SignInContext>(context_json);
            if (signin_context == null)
            {
                return BadRequest(new ApiError("Sign-in context is missing"));
            }

            // Get connection profile
            var connection_profile = await _connectionProfileRepository
                .GetByUidAsync(signin_context.ConnectionProfileUid, cancellation_token)
                .ConfigureAwait(false);

            if (connection_profile == null)
            {
                return NotFound(new ApiError($"Could not find connection profile with uid '{signin_context.ConnectionProfileUid}'"));
            }

            var settings_manager = _connectionSettingsManagerProvider.For(connection_profile);
            var connection_settings = settings_manager
                .GetConnectionSettings(connection_profile)
                .ValidateSettings();

            // A null result is treated as a server-side fault (500), since the profile itself was
            // found.
            var authentication_options = settings_manager.GetAuthenticationOptions(connection_profile, connection_settings);
            if (authentication_options == null)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new ApiError("Could not resolve authentication options"));
            }

            // The manager is disposed when the method returns, after the token exchange has
            // completed.
            using var signin_manager = _signInManagerFactory
                    .Create(connection_profile.TargetId, signin_context.ConnectionProfileUid, authentication_options);

            // The redirect URI carries no query string. The request URL below carries the full
            // query the provider sent, and the raw state is passed along too.
            var redirect_uri = BuildCallbackUrlFromRequest(HttpContext.Request);
            var request_url = new Uri($"{Request.Scheme}://{Request.Host}{Request.Path}{Request.QueryString}");
            var context = new AcquireTokenContext(redirect_uri, request_url, state);
            await signin_manager.HandleCallbackAsync(context, cancellation_token).ConfigureAwait(false);

            var return_url = signin_context.ReturnUrl;
            // Url.IsLocalUrl rejects absolute and protocol-relative URLs, and such values fall
            // back to the app root. LocalRedirect would otherwise throw on them, and the catch
            // would turn that into a 500.
            if (string.IsNullOrEmpty(return_url) || !Url.IsLocalUrl(return_url))
            {
                return_url = "~/";
            }

            return LocalRedirect(return_url);
        }
        catch (Exception exc)
        {
            _logger.LogError("{ex}", exc);
            return StatusCode(StatusCodes.Status500InternalServerError, new ApiError(exc.Message));
        }
    }

    public static string BuildCallbackUrlFromRequest(HttpRequest request)
    {
        return $"{request.Scheme}://{request.Host}{request.PathBase.Value?.TrimEnd('/')}/{API_PATH}";
    }
}
