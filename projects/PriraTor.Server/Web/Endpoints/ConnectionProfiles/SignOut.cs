/*
 * Signs a connection profile out of its OAuth2 provider and then redirects the browser to a local
 * return URL. The profile is looked up by uid, and its settings manager supplies validated
 * connection settings and, from them, authentication options. Those options build a sign-in
 * manager that performs the sign-out. A missing profile gives 404, missing authentication options
 * give 500, and any exception is logged and also turned into 500.
 */
using Ardalis.ApiEndpoints;
using PriraTor.Server.Api.Contracts;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.Web.ConnectionProfiles;
using PriraTor.Integrations.Authentication.OAuth2;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Server.Web.Endpoints.ConnectionProfiles;

public class SignOut : EndpointBaseAsync.WithRequest<SignOutRequest>.WithActionResult<ConnectionProfileDto>
{
    private readonly ILogger _logger;

    private readonly IConnectionProfileRepository _connectionProfileRepository;


    private readonly IConnectionSettingsManagerProvider _connectionSettingsManagerProvider;

    private readonly OAuth2SignInManagerFactory _signInManagerFactory;


    public SignOut(ILogger<SignOut> logger, IConnectionProfileRepository connection_profile_repository,
        IConnectionSettingsManagerProvider connection_settings_manager_provider,
        OAuth2SignInManagerFactory signin_manager_factory)
    {
        _logger = logger;
        _connectionProfileRepository = connection_profile_repository;
        _connectionSettingsManagerProvider = connection_settings_manager_provider;
        _signInManagerFactory = signin_manager_factory;
    }


    [EnableCors("AllowAny")]
    [HttpGet("api/connection-profiles/{uid}/sign-out")]
    [SwaggerOperation(OperationId = "SignOutConnectionProfile", Tags = new[] {"ConnectionProfiles"})]
    [ProducesResponseType(302)]
    [ProducesErrorResponseType(typeof(ApiError))]
    public override async Task<ActionResult<ConnectionProfileDto>> HandleAsync([FromRoute] SignOutRequest request, CancellationToken cancellation_token = new ())
    {
        try
        {
            var connection_profile = await _connectionProfileRepository.GetByUidAsync(request.Uid, cancellation_token).ConfigureAwait(false);
            // A profile that does not exist is reported as 404 before any settings work starts.
            if (connection_profile is null)
            {
                return NotFound(new ApiError($"Could not find connection profile with uid '{request.Uid}'"));
            }

            var connection_settings_manager = _connectionSettingsManagerProvider.For(connection_profile);
            var target_name = connection_settings_manager.GetTargetDisplayName(connection_profile.TargetId);
            // The settings are validated before authentication options are derived from them.
            var connection_settings = connection_settings_manager.GetConnectionSettings(connection_profile).ValidateSettings();

            var authentication_options = connection_settings_manager.GetAuthenticationOptions(connection_profile, connection_settings);
            // Without authentication options no sign-in manager can be built, so the request ends
            // with 500.
            if (authentication_options is null)
            {
                return StatusCode(500, new ApiError("Could not resolve authentication options"));
            }

            // The sign-in manager is scoped to the profile's target id and its own uid.
            var signin_manager = _signInManagerFactory.Create(connection_profile.TargetId, connection_profile.Meta.Uid, authentication_options);
            // The using block disposes the sign-in manager after the sign-out and redirect are
            // done, and also if they throw.
            using (signin_manager)
            {
                await signin_manager.SignOut(cancellation_token).ConfigureAwait(false);
                // The return URL goes through the helper before use. LocalRedirect throws for a
                // URL that is not local, and the catch below turns that into a 500.
                var return_url = ReturnUrlHelper.ToLocalRedirectUrl(request.ReturnUrl);
                return LocalRedirect(return_url);
            }
        }
        catch (Exception ex)
        {
            // Every failure in the flow, including a cancelled token, ends here and is returned to
            // the caller as 500 with the exception message.
            _logger.LogError("{ex}", ex);
            return StatusCode(500, new ApiError(ex.Message));
        }
    }

}
