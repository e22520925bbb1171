/*
 * Applies new setting values to an existing connection profile, validates them, saves them, and
 * returns the updated profile with password values cleared. The uid comes from the route and the
 * values come from the request body. The profile's settings manager turns the profile into
 * settings, applies and validates the values, and writes them back into a copy of the profile. The
 * repository then stores that copy. Validation errors give 400 and nothing is saved; other
 * failures give 500.
 */
using Ardalis.ApiEndpoints;
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

/// <summary>
/// Combines two binding sources in one request object: the uid from the route segment and the list
/// of setting values from the JSON body.
/// </summary>
public class UpdateRequest
{
    [FromRoute(Name = "uid")]
    public required string Uid { get; init; }

    [FromBody]
    public required IList<SettingValue> SettingValues { get; init; }
}

public class Update : EndpointBaseAsync.WithRequest<UpdateRequest>.WithActionResult<ConnectionProfileDto>
{
    private readonly ILogger _logger;

    private readonly IConnectionProfileRepository _connectionProfileRepository;


    private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;


    public Update(ILogger<Update> logger, IConnectionProfileRepository connection_profile_repository,
        IConnectionSettingsManagerProvider connection_settings_manager_provider)
    {
        _logger = logger;
        _connectionProfileRepository = connection_profile_repository;
        _connectionSettingsManagerProvider = connection_settings_manager_provider;
    }


    [HttpPost("api/connection-profiles/{uid}")]
    [SwaggerOperation(OperationId = "UpdateConnectionProfile", Tags = new[] {"ConnectionProfiles"})]
    [ProducesResponseType(typeof(ConnectionProfileDto), 200)]
    [ProducesErrorResponseType(typeof(ApiError))]
    public override async Task<ActionResult<ConnectionProfileDto>> HandleAsync([FromRoute] UpdateRequest request, CancellationToken cancellation_token = new ())
    {
        try
        {
            // A missing profile returns 404 before any setting values are applied.
            var connection_profile = await _connectionProfileRepository.GetByUidAsync(request.Uid, cancellation_token).ConfigureAwait(false);
            if (connection_profile is null)
            {
                return NotFound(new ApiError($"Could not find connection profile with uid '{request.Uid}'"));
            }

            var connection_settings_manager = _connectionSettingsManagerProvider.For(connection_profile);
            var target_name = connection_settings_manager.GetTargetDisplayName(connection_profile.TargetId);
            var connection_settings = connection_settings_manager.GetConnectionSettings(connection_profile);

            // ApplySettingValues returns settings that are assigned back, and only those updated
            // settings are validated and saved.
            connection_settings = connection_settings.ApplySettingValues(request.SettingValues);
            var validated_settings = connection_settings.ValidateSettings();
            // A single setting with a validation error rejects the whole update with 400, before
            // anything is saved.
            if (validated_settings.Any(s => s.HasValidationError))
            {
                return BadRequest(new ApiError("Connection profile has one or more validation errors"));
            }

            // Saving writes into a deep copy, so the object returned by GetByUidAsync is not
            // changed; the copy is what gets stored and mapped.
            connection_profile = connection_profile.DeepClone();
            // The repository update runs only if the settings were written into the profile;
            // otherwise the request ends with 500 and nothing is stored.
            if (!connection_settings_manager.SaveConnectionSettings(connection_profile, validated_settings))
            {
                return StatusCode(500, new ApiError("Save connection profile settings failed"));
            }
            await _connectionProfileRepository.UpdateAsync(connection_profile, cancellation_token).ConfigureAwait(false);

            // The response is built from the saved copy and the validated settings, and its
            // password values are cleared before it is sent.
            var connection_profile_dto = Mapper.Map(connection_profile, target_name, validated_settings);
            Mapper.ClearPasswordValues(connection_profile_dto);

            return Ok(connection_profile_dto);
        }
        catch (Exception ex)
        {
            // Any exception, including cancellation, is logged and returned as 500 with its
            // message.
            _logger.LogError("{ex}", ex);
            return StatusCode(500, new ApiError(ex.Message));
        }
    }

}
