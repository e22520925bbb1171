/*
 * Serves one connection profile looked up by uid. The repository returns the stored profile, and a
 * settings manager chosen for that profile supplies the target's display name and the validated
 * settings. Mapper then combines these into a ConnectionProfileDto, and the DTO's password values
 * are cleared before it is returned. An unknown uid yields 404 with an ApiError, and any exception
 * is logged and turned into a 500 that carries the exception message.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

public class Get : EndpointBaseAsync.WithRequest<string>.WithActionResult<ConnectionProfileDto>
{
	private readonly ILogger _logger;
	private readonly IConnectionProfileRepository _connectionProfileRepository;
	private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;

	public Get(
		ILogger<Get> logger,
		IConnectionProfileRepository connection_profile_repository,
		IConnectionSettingsManagerProvider connection_settings_manager_provider)
	{
		_logger = logger;
		_connectionProfileRepository = connection_profile_repository;
		_connectionSettingsManagerProvider	= connection_settings_manager_provider;
	}

	/// <summary>
	/// Get Connection Profile by UID.
	/// </summary>
	/// <response code="200">Return connection profile.</response>
	/// <response code="500">Internal server error. Refer to ApiError for details.</response>
	[HttpGet("api/connection-profiles/{uid}")]
	[SwaggerOperation(
		OperationId = "GetConnectionProfileByUid",
		Tags = new[] { "ConnectionProfiles" })]
	[ProducesResponseType(typeof(ConnectionProfileDto), 200)]
	[ProducesErrorResponseType(typeof(ApiError))]
	public override async Task<ActionResult<ConnectionProfileDto>> HandleAsync(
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

			// The manager is resolved from the profile itself, and that one instance serves both
			// the display-name lookup and the settings below.
			var manager = _connectionSettingsManagerProvider.For(profile_configuration);
			var target_display_name = manager.GetTargetDisplayName(profile_configuration.TargetId);
			// ValidateSettings runs before mapping, so the DTO is built from the validated result
			// rather than the raw stored settings.
			var settings = manager.GetConnectionSettings(profile_configuration).ValidateSettings();

			var dto = PriraTor.Server.Web.ConnectionProfiles.Mapper.Map(
				connection_profile: profile_configuration,
				target_name: target_display_name,
				settings: settings);
			// Clearing runs on the finished DTO after mapping, so the password values Mapper
			// copied in are blanked before the 200 response.
			PriraTor.Server.Web.ConnectionProfiles.Mapper.ClearPasswordValues(dto);

			return Ok(value: dto);
		}
		catch (Exception ex)
		{
			// Every failure inside the try ends here, including repository and manager errors.
			// Cancellation is an exception too, so it also produces a logged 500.
			_logger.LogError(message: "{ex}", ex);
			return StatusCode(statusCode: 500, value: new ApiError(Message: ex.Message));
		}
	}
}
