/*
 * Returns a summary of every stored connection profile. Each profile from the repository gets its
 * own settings manager, used only for the target display name. Mapper builds each summary from the
 * profile and that name without any settings. The result is materialized into an array before the
 * 200 response, and any exception is logged and returned as a 500 with its message.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;

using Ardalis.ApiEndpoints;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

public class List : EndpointBaseAsync.WithoutRequest.WithActionResult<IList<ConnectionProfileSummaryDto>>
{
	private readonly ILogger _logger;
	private readonly IConnectionProfileRepository _connectionProfileRepository;
	private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;

	public List(
		ILogger<List> logger,
		IConnectionProfileRepository connection_profile_repository,
		IConnectionSettingsManagerProvider connection_settings_manager_provider)
	{
		_logger = logger;
		_connectionProfileRepository = connection_profile_repository;
		_connectionSettingsManagerProvider = connection_settings_manager_provider;
	}

	/// <summary>
	/// Get Connection Profile List.
	/// </summary>
	/// <response code="200">Return all connection profiles.</response>
	/// <response code="500">Internal server error. Refer to ApiError for details.</response>
	[HttpGet("api/connection-profiles")]
	[SwaggerOperation(
		OperationId = "GetConnectionProfilesList",
		Tags = new[] { "ConnectionProfiles" })]
	[ProducesResponseType(typeof(IList<ConnectionProfileSummaryDto>), 200)]
	[ProducesErrorResponseType(typeof(ApiError))]
	public override async Task<ActionResult<IList<ConnectionProfileSummaryDto>>> HandleAsync(CancellationToken cancellation_token = default)
	{
		try
		{
			// ToArray forces the projection inside the try. A manager or mapper failure on any one
			// profile therefore fails the whole request with 500 instead of failing during
			// serialization. An empty repository gives an empty array with 200.
			var profile = (await _connectionProfileRepository.ListAllAsync(cancellation_token: cancellation_token).ConfigureAwait(false))
				.Select(selector: p =>
				{
					var manager = _connectionSettingsManagerProvider.For(p);
					var target_display_name = manager.GetTargetDisplayName(p.TargetId);
					return PriraTor.Server.Web.ConnectionProfiles.Mapper.Map(
						connection_profile: p,
						target_name: target_display_name); // We don't need to provide settings for list
				}).ToArray();
			return Ok(value: profile);
		}
		catch (Exception ex)
		{
			_logger.LogError(message: "{ex}", ex);
			return StatusCode(statusCode: 500, value: new ApiError(Message: ex.Message));
		}
	}
}
