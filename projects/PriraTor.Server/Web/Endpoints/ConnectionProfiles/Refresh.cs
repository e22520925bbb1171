/*
 * Recomputes a connection profile's settings from values posted by the client and returns the
 * result as a ConnectionProfileDto. The handler loads the stored profile, overlays the posted
 * setting values on its current settings, and has the manager rebuild settings from that overlay.
 * It then validates them, maps them with the target display name and clears password values.
 * Nothing in this handler writes the result back to the repository. A missing profile gives 404,
 * and any exception gives a logged 500.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

/// <summary>
/// Binds the uid from the route and the setting values from the request body.
/// </summary>
public class RefreshRequest
{
	[FromRoute(Name = "uid")]
	public required string Uid { get; init; }

	[FromBody]
	public required IList<SettingValue> SettingValues { get; init; }
}

public class Refresh : EndpointBaseAsync.WithRequest<RefreshRequest>.WithActionResult<ConnectionProfileDto>
{
	private readonly ILogger _logger;
	private readonly IConnectionProfileRepository _connectionProfileRepository;
	private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;

	public Refresh(
		ILogger<Get> logger,
		IConnectionProfileRepository connection_profile_repository,
		IConnectionSettingsManagerProvider connection_settings_manager_provider)
	{
		_logger = logger;
		_connectionProfileRepository = connection_profile_repository;
		_connectionSettingsManagerProvider	= connection_settings_manager_provider;
	}

	/// <summary>
	/// Refresh Connection Profile by UID.
	/// </summary>
	/// <response code="200">Return refreshed connection profile.</response>
	/// <response code="500">Internal server error. Refer to ApiError for details.</response>
	[HttpPost("api/connection-profiles/{uid}/refresh")]
	[SwaggerOperation(
		OperationId = "RefreshConnectionProfile",
		Tags = new[] { "ConnectionProfiles" })]
	[ProducesResponseType(typeof(ConnectionProfileDto), 200)]
	[ProducesErrorResponseType(typeof(ApiError))]
	public override async Task<ActionResult<ConnectionProfileDto>> HandleAsync(
		[FromRoute] RefreshRequest request,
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

			// First pass: load the profile's current settings and overlay the posted values on
			// them.
			var settings = manager
				.GetConnectionSettings(profile: profile_configuration)
				.ApplySettingValues(setting_values: request.SettingValues);

			// Second pass: the overlaid settings go back to the manager as input_settings, and the
			// rebuilt result is validated. The order means the posted values are included in what
			// gets validated.
			settings = manager.GetConnectionSettings(
					profile: profile_configuration,
					input_settings: settings)
				.ValidateSettings();

			var dto = PriraTor.Server.Web.ConnectionProfiles.Mapper.Map(
				connection_profile: profile_configuration,
				target_name: target_display_name,
				settings: settings);
			// Passwords are cleared only after mapping, so validation and mapping still see the
			// real values.
			PriraTor.Server.Web.ConnectionProfiles.Mapper.ClearPasswordValues(dto);

			return Ok(value: dto);
		}
		catch (Exception ex)
		{
			_logger.LogError(message: "{ex}", ex);
			return StatusCode(statusCode: 500, value: new ApiError(Message: ex.Message));
		}
	}
}
