/*
 * Serves the connection endpoints of one integration under api/integrations/{id}/connection: it
 * returns setting definitions, returns interactive authorisation parameters, checks user access
 * and exchanges an OAuth2 authorisation code for an access token. Each action passes
 * ExecuteRequestAsync two delegates. The first works with a connector's operation context and the
 * second with a plugin, and GetOAuthAccessToken passes null for the plugin one. Connector branches
 * always build an empty ConnectorSettings, let the connector fill in its definitions and only then
 * apply defaults or request values. Passwords go out through the Base64Encode transform and come
 * back in through Base64Decode, so values fetched from Settings can be sent to the other actions
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Contracts.V1.Response;
using PriraTor.IntegrationServices.Plugins;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Routing;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Manifest;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Swashbuckle.AspNetCore.Annotations;
using ClientAuthorisation = PriraTor.Connectors.Sdk.Service.Authorisation.ClientAuthorisation;
using StatusCodes = Microsoft.AspNetCore.Http.StatusCodes;

namespace PriraTor.IntegrationServices.Controllers.V1;

/// <summary>
/// Integration connection API controller.
/// </summary>
[Route("api/integrations/{id}/connection")]
internal class ConnectionController : IntegrationControllerBase
{
    /// <summary>
    /// Initialises a new instance of the <see cref="ConnectionController"/> class.
    /// </summary>
    /// <param name="integrations_manager">The integrations manager.</param>
    /// <param name="logger">The logger.</param>
    public ConnectionController(IIntegrationsManager integrations_manager, ILogger<ConnectionController> logger) : base(integrations_manager, logger)
    {
        // do nothing
    }

    /// <summary>
    /// Gets the connection settings.
    /// </summary>
    /// <param name="id">The id of the integration.</param>
    /// <returns>Task&lt;IActionResult&gt;.</returns>
    [HttpGet]
    [EISVersionedRoute("settings", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "getConnectionSettings")]
    [SwaggerResponse(StatusCodes.Status200OK, "Returns the connection settings definitions", typeof(IEnumerable<Setting>), Description = "Returns the connection settings definitions")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
    public Task<IActionResult> Settings(string id)
    {
        // The first delegate handles connectors and the second handles plugins. Both only build a
        // result, so each wraps it in Task.FromResult to match the asynchronous delegate
        // signature.
        return ExecuteRequestAsync(id, (connector, operation_context, context) =>
        {
            // Get and normalize the connection settings definition
            ConnectorSettings connection_settings = new ConnectorSettings(_logger);
            // The connector fills in the empty settings object with its own definitions.
            // ApplyDefaults has to run after this, or there would be no definitions for the
            // defaults to apply to.
            operation_context.ConnectionSettings(context, connection_settings);
            connection_settings.ApplyDefaults();

            // Return the connection settings
            IEnumerable<Setting> settings = connection_settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode);
            return Task.FromResult<IActionResult>(Ok(settings));
        },
        (plugin) =>
        {
            // Get the connection settings
            IEnumerable<Setting>? connection_settings = plugin.ConnectionSettings;
            // Normalize the connection settings definition
            connection_settings.ApplyDefaults();
            // Transform passwords (plugins)
            connection_settings.EncodePasswords();

            // Return the connection settings
            return Task.FromResult<IActionResult>(Ok(connection_settings));
        });
    }

    /// <summary>
    /// Gets the generic interactive authorisation parameters.
    /// </summary>
    /// <param name="id">The id of the integration.</param>
    /// <param name="request">The request (connection settings).</param>
    /// <returns>Task&lt;IActionResult&gt;.</returns>
    [HttpPost]
    [EISVersionedRoute("interactiveAuthorisationParameters", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "interactiveAuthorisationParameters")]
    [SwaggerResponse(StatusCodes.Status200OK, "Returns parameters for performing an interactive authorisation", typeof(InteractiveAuthorisationParameters), Description = "Returns parameters for performing an interactive authorisation")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
    public Task<IActionResult> InteractiveAuthorisationParameters(string id, [FromBody] InteractiveAuthorisationParametersRequest request)
    {
        // Uses the same delegate pair as Settings: the connector branch asks the connector for
        // parameters, and the plugin branch returns fixed defaults.
        return ExecuteRequestAsync(id, (connector, operation_context, context) =>
        {
            _logger.LogInformation("Populating connection settings");
            // Definitions are loaded before Populate so that the request's values are applied onto
            // a known set of settings. Passwords are decoded here to reverse the encoding done in
            // Settings.
            ConnectorSettings connection_settings = new ConnectorSettings(_logger);
            operation_context.ConnectionSettings(context, connection_settings);
            connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);
            
            _logger.LogInformation("Getting interactive authorisation parameters");
            // The SDK type is written out in full because the response model in the contract
            // namespace has the same name.
            PriraTor.Connectors.Sdk.Service.Authorisation.InteractiveAuthorisationParameters parameters = new();
            operation_context.InteractiveAuthorisationParameters(context, connection_settings, parameters);
            
            // The SDK enum is cast to the contract enum by numeric value, so the two enums must
            // keep matching underlying values.
            InteractiveAuthorisationParameters results = new()
            {
                Type = (InteractiveAuthorisationTypes)parameters.Type
            };
            // Only the OAuth type carries extra details. For any other type the response contains
            // just Type, and OAuth stays unset.
            if (parameters.Type == PriraTor.Connectors.Sdk.Service.Authorisation.InteractiveAuthorisationTypes.OAuth)
            {
                // A connector that reports OAuth but supplies no OAuth2 block gets a 500 with an
                // error body, instead of a null dereference while copying the fields below.
                if (parameters.OAuth2 == null)
                {
                    _logger.LogWarning("Connector authorisation parameters are invalid.");
                    ErrorResponse<string> error_response = new("Connector authorisation parameters are invalid.");
                    return Task.FromResult<IActionResult>(StatusCode(StatusCodes.Status500InternalServerError, error_response));
                }
                // Each OAuth2 field is copied across one by one. GrantType is cast by numeric
                // value, like Type above.
                results.OAuth = new()
                {
                    AuthorizationEndpointUri = parameters.OAuth2.AuthorizationEndpointUri,
                    AuthorizationEndpointAdditionalParameters = parameters.OAuth2.AuthorizationEndpointAdditionalParameters,
                    ClientId = parameters.OAuth2.ClientId,
                    ClientSecret = parameters.OAuth2.ClientSecret,
                    GrantType = (OAuth2GrantTypes)parameters.OAuth2.GrantType,
                    RedirectUri = parameters.OAuth2.RedirectUri,
                    Scope = parameters.OAuth2.Scope,
                    TokenEndpointUri = parameters.OAuth2.TokenEndpointUri,
                    TokenEndpointAdditionalParameters = parameters.OAuth2.TokenEndpointAdditionalParameters,
                    IgnoreSslCertificateErrors = parameters.OAuth2.IgnoreSslCertificateErrors
                };
            }
            // Returns 200 OK for both the OAuth and the non-OAuth cases.
            return Task.FromResult<IActionResult>(Ok(results));
        },
        (plugin) =>
        {
            // Plugins have no interactive authorisation, so they always get Type None with no
            // OAuth details.
            _logger.LogInformation("Plugins do not support InteractiveAuthorisationParameters, returning defaults");
            InteractiveAuthorisationParameters results = new InteractiveAuthorisationParameters()
            {
                Type = InteractiveAuthorisationTypes.None
            };
            return Task.FromResult<IActionResult>(Ok(results));
        });
    }

    /// <summary>
    /// Checks the user's authentication/authorisation against the target system.
    /// </summary>
    /// <param name="id">The id of the integration.</param>
    /// <param name="request">Contains the client authorisation and connection settings used to check the user access.</param>
    /// <returns>Task&lt;IActionResult&gt;.</returns>
    [HttpPost]
    [EISVersionedRoute("checkUserAuth", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "checkUserAuth")]
    [SwaggerResponse(StatusCodes.Status200OK, "Checks that the user authentication/authorisation is valid against the target system using the supplied connection settings and client authorisation", typeof(CheckUserAuthResponse), Description = "Checks that the user authentication/authorisation is valid against the target system using the supplied connection settings and client authorisation")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
    public Task<IActionResult> CheckUserAuth(string id, [FromBody] CheckUserAuthRequest request)
    {
        // Settings are prepared the same way as in InteractiveAuthorisationParameters, then the
        // client authorisation is added and the check is handed to the connector.
        return ExecuteRequestAsync(id, (connector, operation_context, context) =>
        {
            _logger.LogInformation("Populating connection settings");
            ConnectorSettings connection_settings = new ConnectorSettings(_logger);
            operation_context.ConnectionSettings(context, connection_settings);
            // Request values are applied onto the connector's definitions, with passwords decoded
            // to reverse Settings' encoding.
            connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);
            // Converts the request's client authorisation into the SDK type that the connector's
            // CheckUserAuth expects.
            ClientAuthorisation client_auth = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

            _logger.LogInformation("Checking user authentication/authorisation");
            PriraTor.Connectors.Sdk.Service.ActionResult action_result = operation_context.CheckUserAuth(context, connection_settings, client_auth);
                        
            // The SDK status is mapped by ToStatusCode, and the connector's errors and
            // interactive-authorisation flag are passed through unchanged.
            CheckUserAuthResponse results = new()
            {
                StatusCode = action_result.Status.ToStatusCode(),
                Errors = action_result.Errors,
                InteractiveAuthorisationRequired = action_result.InteractiveAuthorisationRequired
            };
            // The HTTP status is always 200 OK. Whether the check passed is reported in the
            // StatusCode field, not in the HTTP code.
            return Task.FromResult<IActionResult>(Ok(results));
        },
        (plugin) =>
        {
            // Plugins are never checked against a target system. They always report Success with
            // no interactive authorisation required.
            _logger.LogInformation("Plugins do not support CheckUserAuth, returning defaults");
            CheckUserAuthResponse results = new()
            {
                StatusCode = PriraTor.IntegrationServices.Contracts.V1.Response.StatusCode.Success,
                InteractiveAuthorisationRequired = false
            };
            return Task.FromResult<IActionResult>(Ok(results));
        });
    }

    /// <summary>
    /// Gets an OAuth2 access token. This calls the OAuth2 'token endpoint' with the 'authorization_code' grant type.
    /// </summary>
    /// <param name="id">The id of the integration.</param>
    /// <param name="token_request">OAuth2 access token request.</param>
    /// <returns>Task&lt;IActionResult&gt;.</returns>
    [HttpPost]
    [EISVersionedRoute("getOAuthAccessToken", ApiVersion.V1)]
    [SwaggerOperation(OperationId = "getOAuthAccessToken")]
    [SwaggerResponse(StatusCodes.Status200OK, "Requests an access token from the token endpoint", typeof(OAuthAccessTokenResponse), Description = "Requests an access token from the token endpoint")]
    [SwaggerResponse(StatusCodes.Status404NotFound, Description = "Returned when the integration id cannot be found")]
    public Task<IActionResult> GetOAuthAccessToken(string id, [FromBody] OAuthAccessTokenRequest token_request)
    {
        // This delegate is async because it awaits the token endpoint call. It uses neither the
        // connector nor the operation context; it only needs the integration to resolve. Null is
        // passed for the plugin delegate.
        return ExecuteRequestAsync(id, async (connector, operation_context, context) =>
        {
            _logger.LogInformation($"Creating HTTP request: POST {token_request.TokenEndpointUri}");
            // A new handler and client are made for each request so that the per-request
            // IgnoreSslCertificateErrors setting applies only to this call.
            DefaultHttpClientHandler handler = new(_logger);
            handler.IgnoreSslCertificateErrors = token_request.IgnoreSslCertificateErrors;
            using (HttpClient http_client = new(handler))
            {
                // These are the form fields of an OAuth2 authorisation code token request, as the
                // summary describes.
                Dictionary<string, string?> content = new()
                {
                    { "grant_type", "authorization_code" },
                    { "code", token_request.Code },
                    { "client_id", token_request.ClientId },
                    { "client_secret", token_request.ClientSecret },
                    { "redirect_uri", token_request.RedirectUri.ToString() }
                };

                // Scope is sent only when it is non-empty. A null or empty scope leaves the field
                // out entirely.
                if (!string.IsNullOrEmpty(token_request.Scope))
                {
                    content.Add("scope", token_request.Scope);
                }
                // Additional parameters are merged in after the core fields. Any key that is
                // already present is skipped, so the extras can never override fields like
                // grant_type or code. For example, an extra grant_type=client_credentials is
                // ignored, and a null value is sent as an empty string.
                if (token_request.TokenEndpointAdditionalParameters != null)
                {
                    foreach (KeyValuePair<string?, string?> parameter in token_request.TokenEndpointAdditionalParameters)
                    {
                        if (!content.ContainsKey(parameter.Key!))
                        {
                            content.Add(parameter.Key!, parameter.Value ?? string.Empty);
                        }
                    }
                }
                // The fields are sent form-url-encoded, as the OAuth2 token endpoint expects.
                FormUrlEncodedContent form_url_encoded_content = new(content);

                using (HttpResponseMessage http_response = await http_client.PostAsync(token_request.TokenEndpointUri, form_url_encoded_content))
                {
                    OAuthAccessTokenResponse token_response = new();
                    // When the Date header is missing, GetValueOrDefault yields the default
                    // DateTimeOffset, so ResponseTime becomes DateTime's minimum value.
                    token_response.ResponseTime = http_response.Headers.Date.GetValueOrDefault().DateTime;
                    // Success reflects only the HTTP status and is set before parsing. A success
                    // status with an unparseable body still returns Success true with no token.
                    token_response.Success = http_response.IsSuccessStatusCode;
                    try
                    {
                        if (http_response.IsSuccessStatusCode)
                        {
                            // Fields missing from the JSON cast to null, so any absent field
                            // leaves its property null.
                            JObject jobject = JObject.Parse(await http_response.Content.ReadAsStringAsync());
                            token_response.AccessToken = (string?)jobject["access_token"];
                            JToken? expires_in = jobject["expires_in"];
                            // ExpiresIn stays unset when expires_in is absent or is JSON null.
                            if (expires_in != null && expires_in.Type != JTokenType.Null)
                            {
                                token_response.ExpiresIn = (int)expires_in;
                            }
                            token_response.RefreshToken = (string?)jobject["refresh_token"];
                            token_response.TokenType = (string?)jobject["token_type"];
                        }
                        else
                        {
                            // An error body is read for the OAuth2 error, error_description and
                            // error_uri fields.
                            JObject jobject = JObject.Parse(await http_response.Content.ReadAsStringAsync());
                            token_response.Error = (string?)jobject["error"];
                            token_response.ErrorDescription = (string?)jobject["error_description"];
                            token_response.ErrorUri = (string?)jobject["error_uri"];
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or parsing the body is logged and swallowed,
                        // so the response goes out with whatever fields were set before the
                        // failure.
                        _logger.LogError("{ex}", ex);
                    }
                    // This always returns 200 OK, even when the token endpoint fails. The caller
                    // has to inspect Success and the error fields.
                    return Ok(token_response);
                }
            }
        }, null);
    }
}
