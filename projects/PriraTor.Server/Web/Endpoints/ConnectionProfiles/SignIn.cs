/*
 * Starts sign-in for a connection profile. After loading the profile and its validated settings,
 * it asks the settings manager for authentication options and creates an OAuth2 sign-in manager
 * for the profile's target. When that manager requires user interaction, the profile uid and
 * return URL are serialized to JSON and Base64-encoded as the OAuth state. The browser is then
 * redirected to the authorization URL together with this server's callback URL. Otherwise the
 * callback is handled at once with an empty token context, and the browser goes to the return URL
 * through a local redirect. A missing profile yields 404; missing options or any exception yield
 * 500.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.Server.Web.Integrations.Authentication;
using PriraTor.Server.Web.Endpoints.Integrations;
using PriraTor.Integrations.Authentication.OAuth2;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;
using System.Text;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

/// <summary>
/// Uid comes from the route and ReturnUrl from the return_url query string. Both travel through the
/// OAuth round trip inside the state value.
/// </summary>
public class SignInRequest
{
	[FromRoute(Name = "uid")]
	public required string Uid { get; init; }

	[FromQuery(Name = "return_url")]
	public required string ReturnUrl { get; init; }

}

public class SignIn : EndpointBaseAsync.WithRequest<SignInRequest>.WithActionResult<ConnectionProfileDto>
{
	private readonly ILogger _logger;
	private readonly IConnectionProfileRepository _connectionProfileRepository;
	private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;
	private readonly OAuth2SignInManagerFactory _signInManagerFactory;

	public SignIn(
		ILogger<SignIn> logger,
		IConnectionProfileRepository connection_profile_repository,
		IConnectionSettingsManagerProvider connection_settings_manager_provider,
		OAuth2SignInManagerFactory signin_manager_factory)
	{
		_logger = logger;
		_connectionProfileRepository = connection_profile_repository;
		_connectionSettingsManagerProvider	= connection_settings_manager_provider;
		_signInManagerFactory = signin_manager_factory;
	}

	/// <summary>
	/// Start Sign In
	/// </summary>
	/// <response code="302">Redirect to the sign-in page or the return URL.</response>
	/// <response code="500">Internal server error. Refer to ApiError for details.</response>
	[EnableCors("AllowAny")]
	[HttpGet("api/connection-profiles/{uid}/sign-in")]
	[SwaggerOperation(
		OperationId = "SignInConnectionProfile",
		Tags = new[] { "ConnectionProfiles" })]
	[ProducesResponseType(typeof(void), 302)]
	[ProducesErrorResponseType(typeof(ApiError))]
	public override async Task<ActionResult<ConnectionProfileDto>> HandleAsync(
		[FromRoute] SignInRequest request,
		CancellationToken cancellation_token = default)
	{
		try
		{
			var profile_configuration = await _connectionProfileRepository.GetByUidAsync(
				uid: request.Uid,
				cancellation_token: cancellation_token).ConfigureAwait(false);
			if (profile_configuration == null)
			{
				return NotFound(value: new ApiError(Message: $"Could not find connection profile with uid '{request.Uid}'"));
			}

			var manager = _connectionSettingsManagerProvider.For(profile_configuration);
			var target_display_name = manager.GetTargetDisplayName(profile_configuration.TargetId);
			var settings = manager.GetConnectionSettings(profile_configuration).ValidateSettings();

			var authentication_options = manager.GetAuthenticationOptions(
				profile: profile_configuration,
				settings: settings);
			// Unlike GetAuthenticationInfo, missing options are an error here because a sign-in
			// manager cannot be created without them.
			if (authentication_options == null)
			{
				return StatusCode(
					statusCode: StatusCodes.Status500InternalServerError,
					value: new ApiError(Message: "Could not resolve authentication options"));
			}

			// The sign-in manager is disposed when the handler returns, in both the redirect
			// branch and the direct branch.
			using var signin_manager = _signInManagerFactory.Create(
				source_id: profile_configuration.TargetId,
				source_name: profile_configuration.Meta.Uid,
				authentication_options: authentication_options);

			if (signin_manager.RequiresUserInteraction)
			{
				var context = new SignInContext(
					ConnectionProfileUid: request.Uid,
					ReturnUrl: request.ReturnUrl);
				var state = JsonConvert.SerializeObject(value: context);
				// The state is UTF-8 JSON encoded as Base64, so the SignInContext travels as one
				// string. The callback has to Base64-decode it and then deserialize the JSON to
				// recover the uid and return URL.
				var encoded_state = Convert.ToBase64String(inArray: Encoding.UTF8.GetBytes(s: state));

				var callback_url = OAuthCallback.BuildCallbackUrlFromRequest(request: HttpContext.Request);
				var redirect_url = signin_manager.GetAuthorizationUrl(
					callback_url,
					encoded_state);
				return Redirect(url: redirect_url.ToString());
			}

			// Without user interaction no browser step supplies callback data, so the callback is
			// completed directly with AcquireTokenContext.Empty.
			await signin_manager.HandleCallbackAsync(
					AcquireTokenContext.Empty,
					cancellation_token)
				.ConfigureAwait(false);

			// ReturnUrl is first converted by ReturnUrlHelper, and LocalRedirect then accepts only
			// local URLs.
			var local_return_url = ReturnUrlHelper.ToLocalRedirectUrl(request.ReturnUrl);
			return LocalRedirect(localUrl: local_return_url);
		}
		catch (Exception ex)
		{
			_logger.LogError(message: "{ex}", ex);
			return StatusCode(statusCode: 500, value: new ApiError(Message: ex.Message));
		}
	}
}
