/*
 * Reports the sign-in state of a connection profile. The handler loads the profile and asks its
 * settings manager for authentication options; unlike Get, it passes the settings to the manager
 * without ValidateSettings. With no options it returns an empty AuthenticationInfoDto. Otherwise
 * the DTO marks sign-in as supported and carries the OAuth callback URL built from the current
 * request. If a stored token exists for the profile uid and target id, its JSON is read as an
 * OAuthToken to fill in expiry and error fields. A missing profile gives 404, and any exception
 * gives a logged 500.
 */
using PriraTor.Integrations.TokenServices;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.Server.Web.Endpoints.Integrations;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

public class GetAuthenticationInfo : EndpointBaseAsync.WithRequest<string>.WithActionResult<AuthenticationInfoDto>
{
	private readonly ILogger _logger;
	private readonly IConnectionProfileRepository _connectionProfileRepository;
	private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;
	/// <summary>
	/// Used only by GetCurrentTokenNoLocking, which builds a new token manager on each call.
	/// </summary>
	private readonly TokenManagerServiceFactory _tokenManagerServiceFactory;

	public GetAuthenticationInfo(
		ILogger<Get> logger,
		IConnectionProfileRepository connection_profile_repository,
		IConnectionSettingsManagerProvider connection_settings_manager_provider,
		TokenManagerServiceFactory token_manager_service_factory)
	{
		_logger = logger;
		_connectionProfileRepository = connection_profile_repository;
		_connectionSettingsManagerProvider	= connection_settings_manager_provider;
		_tokenManagerServiceFactory = token_manager_service_factory;
	}

	/// <summary>
	/// Get authentication info of a connection profile by UID.
	/// </summary>
	/// <response code="200">Return authentication info.</response>
	/// <response code="500">Internal server error. Refer to ApiError for details.</response>
	[HttpGet("api/connection-profiles/{uid}/authentication-info")]
	[SwaggerOperation(
		OperationId = "GetAuthenticationInfo",
		Tags = new[] { "ConnectionProfiles" })]
	[ProducesResponseType(typeof(AuthenticationInfoDto), 200)]
	[ProducesErrorResponseType(typeof(ApiError))]
	public override async Task<ActionResult<AuthenticationInfoDto>> HandleAsync(
		string uid,
		CancellationToken cancellation_token = default)
	{
		try
		{
			var profile_configuration = await _connectionProfileRepository.GetByUidAsync(
				uid: uid,
				cancellation_token: cancellation_token).ConfigureAwait(false);
			if (profile_configuration == null)
			{
				return NotFound(value: new ApiError(Message: $"Could not find connection profile with uid '{uid}'"));
			}

			var manager = _connectionSettingsManagerProvider.For(profile_configuration);
			var settings = manager.GetConnectionSettings(profile_configuration);

			var authentication_options = manager.GetAuthenticationOptions(
				profile: profile_configuration,
				settings: settings);
			// A null result is treated as no sign-in support, so a default DTO is returned with
			// 200 rather than an error.
			if (authentication_options == null)
			{
				return Ok(value: new AuthenticationInfoDto());
			}

			// The profile uid is passed as the requesting user, so the token is looked up by
			// profile uid and target id rather than by the calling user.
			var existing_token = await GetCurrentTokenNoLocking(
				uid: uid,
				integration_id: profile_configuration.TargetId,
				cancellation_token: cancellation_token).ConfigureAwait(false);

			var dto = new AuthenticationInfoDto
			{
				SignInSupported = true,
				OAuthRedirectUrl = OAuthCallback.BuildCallbackUrlFromRequest(HttpContext.Request),
			};

			// A missing token or an empty value leaves HasToken and the other token fields at
			// their defaults.
			if (!string.IsNullOrEmpty(existing_token?.Value))
			{
				// If the JSON deserializes to null, the token is treated as absent. Malformed JSON
				// throws and ends in the 500 handler.
				var oauth_token = JsonConvert.DeserializeObject<PriraTor.Integrations.Authentication.OAuth2.OAuthToken>(existing_token.Value);
				if (oauth_token != null)
				{
					dto.HasToken = true;
					dto.ExpiresAt = oauth_token.ExpiresAt;
					// The expiry is compared with the current time, so an ExpiresAt one minute in
					// the past gives HasExpired true. ErrorDetails is built whether or not
					// ErrorCode is set.
					dto.HasExpired = oauth_token.ExpiresAt < DateTimeOffset.Now;
					dto.HasError = !string.IsNullOrEmpty(oauth_token.ErrorCode);
					dto.ErrorDetails = $"[{oauth_token.ErrorCode}] {oauth_token.ErrorDescription}";
				}
			}
			return Ok(value: dto);
		}
		catch (Exception ex)
		{
			_logger.LogError(message: "{ex}", ex);
			return StatusCode(statusCode: 500, value: new ApiError(Message: ex.Message));
		}
	}

	/// <summary>
	/// Only reads the current token value through a newly created token manager. The task is passed
	/// through without being awaited here.
	/// </summary>
	private Task<TokenValue?> GetCurrentTokenNoLocking(string uid, string integration_id, CancellationToken cancellation_token)
	{
		var token_manager = _tokenManagerServiceFactory.Create();
		var token_service = token_manager.GetToken(requesting_user: uid, integration_id: integration_id);
		return token_service.GetTokenValueAsync(cancellation_token: cancellation_token);
	}
}
