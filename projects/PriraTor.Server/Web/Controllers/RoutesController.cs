/*
 * Exposes route operations under api/routes as HTTP endpoints that hold no logic of their own:
 * each action wraps its path and body values in a request object, sends it through the injected
 * IMediator with the caller's cancellation token, and returns what the handler produces. Route ids
 * arrive as strings and are cast to RouteUid before sending. Actions typed ActionResult<T> turn a
 * returned model into a 200 response carrying that body.
 */
namespace PriraTor.Server.Web.Controllers;

using PriraTor.Routing;
using MediatR;
using PriraTor.Server.Api.Contracts.Responses;
using Api.Routes;
using Microsoft.AspNetCore.Mvc;
using Model = PriraTor.Server.Api.Contracts.Models;

public class RoutesController : ControllerBase
{
    /// <summary>
    /// This is the controller's only dependency; every action goes through it, and the controller
    /// keeps no state between requests.
    /// </summary>
    private readonly IMediator _mediator;

    public RoutesController(IMediator mediator)
    {
        _mediator = mediator;
    }

    [HttpGet(
        "api/routes",
        Name = "RoutesList", Order = 1)]
    [ProducesResponseType(200, Type = typeof(RouteListResponse))]
    public async Task<RouteListResponse> GetRoutes(CancellationToken cancellation_token)
    {
        // The request carries no filter or paging values, so this action itself applies no limits
        // to the list.
        var response = await _mediator.Send(new GetAllRoutesRequest(), cancellation_token);

        return response;
    }

    /// <summary>
    /// Order 2 is lower than the Order 4 of api/routes/{route_uid}, so this literal path is tried
    /// first and "cascadeOrder" is never taken as a route id.
    /// </summary>
    [HttpGet(
        "api/routes/cascadeOrder",
        Name = "GetCascadeOrder", Order = 2)]
    [ProducesResponseType(200, Type = typeof(Model.RouteCascadeOrder))]
    public async Task<ActionResult<Model.RouteCascadeOrder>> GetCascadeOrder(
        CancellationToken cancellation_token)
    {
        var response = await _mediator.Send(new GetRouteCascadeOrderRequest(), cancellation_token);
        
        return response;
    }

    [HttpPut(
        "api/routes/cascadeOrder",
        Name = "UpdateCascadeOrder", Order = 3)]
    [ProducesResponseType(200, Type = typeof(Model.RouteCascadeOrder))]
    public async Task<ActionResult> UpdateCascadeOrder(
        [FromBody] Model.RouteCascadeOrder route_cascade_order,
        CancellationToken cancellation_token)
    {
        // Only the Routes member of the body is forwarded, and the action answers with an empty
        // 200 once the handler has finished.
        await _mediator.Send(new UpdateRouteCascadeOrderRequest(route_cascade_order.Routes), cancellation_token);

        return Ok();
    }
    
    [HttpGet(
        "api/routes/{route_uid}",
        Name = "GetRouteByUid", Order = 4)]
    [ProducesResponseType(200, Type = typeof(Model.Route))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.Route>> GetRouteByUid(
        string route_uid,
        CancellationToken cancellation_token)
    {
        // The explicit cast turns the raw path segment into a RouteUid before the request is
        // built.
        var response = await _mediator.Send(new GetRouteRequest((RouteUid)route_uid), cancellation_token);

        return response;
    }

    [HttpGet(
        "api/routes/{route_uid}/summary",
        Name = "GetRouteSummary", Order = 5)]
    [ProducesResponseType(200, Type = typeof(Model.RouteSummary))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.RouteSummary>> GetRouteSummary(
        string route_uid,
        CancellationToken cancellation_token)
    {
        var response = await _mediator.Send(new GetRouteSummaryRequest((RouteUid)route_uid), cancellation_token);
        
        return response;
    }
    
    /// <summary>
    /// Lifting the request size limit keeps large multipart uploads from being rejected before the
    /// action runs.
    /// </summary>
    [DisableRequestSizeLimit]
    [Consumes("multipart/form-data")]
    [HttpPost(
        "api/routes/{route_uid}/queue/files",
        Name = "AddFilesToImportQueue", Order = 6)]
    [ProducesResponseType(200, Type = typeof(AddFilesToImportQueueResponse))]
    [ProducesResponseType(400, Type = typeof(ApiError))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    [ProducesResponseType(409, Type = typeof(ApiError))]
    public async Task<ActionResult<AddFilesToImportQueueResponse>> AddFilesToImportQueue(
        string route_uid,
        IFormFileCollection files,
        CancellationToken cancellation_token)
    {
        // The uploaded files are copied into an array so the request object does not hold the form
        // collection itself.
        var response = await _mediator.Send(new AddImportFilesRequest((RouteUid)route_uid, files.ToArray()), cancellation_token);
        
        return response;
    }

    [HttpPost(
        "api/routes/{route_uid}/enable",
        Name = "EnableRoute", Order = 7)]
    [ProducesResponseType(200, Type = typeof(Model.RouteSummary))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.RouteSummary>> EnableRoute(
        string route_uid,
        CancellationToken cancellation_token)
    {
        // Enabling answers with the route's summary rather than the full route.
        var response = await _mediator.Send(new EnableRouteRequest((RouteUid)route_uid), cancellation_token);
        
        return response;
    }

    [HttpPost(
        "api/routes/{route_uid}/disable",
        Name = "DisableRoute", Order = 8)]
    [ProducesResponseType(200, Type = typeof(Model.RouteSummary))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.RouteSummary>> DisableRoute(
        string route_uid,
        CancellationToken cancellation_token)
    {
        var response = await _mediator.Send(new DisableRouteRequest((RouteUid)route_uid), cancellation_token);
        
        return response;
    }

    [HttpPost(
        "api/routes/{route_uid}/importConnectorProfiles/{profile_uid}/enable",
        Name = "EnableRouteImportConnectorProfile", Order = 9)]
    [ProducesResponseType(200, Type = typeof(Model.ImportConnectorProfileDto))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.ImportConnectorProfileDto>> EnableRouteImportConnectorProfile(
        string route_uid,
        string profile_uid,
        CancellationToken cancellation_token)
    {
        // Unlike the route id, profile_uid is passed on as a plain string without a cast.
        var response = await _mediator.Send(
            new EnableRouteImportConnectorProfileRequest((RouteUid)route_uid, profile_uid), cancellation_token);
        
        return response;
    }

    [HttpPost(
        "api/routes/{route_uid}/importConnectorProfiles/{profile_uid}/disable",
        Name = "DisableRouteImportConnectorProfile", Order = 10)]
    [ProducesResponseType(200, Type = typeof(Model.ImportConnectorProfileDto))]
    [ProducesResponseType(404, Type = typeof(ApiError))]
    public async Task<ActionResult<Model.ImportConnectorProfileDto>> DisableRouteImportConnectorProfile(
        string route_uid,
        string profile_uid,
        CancellationToken cancellation_token)
    {
        var response = await _mediator.Send(
            new DisableRouteImportConnectorProfileRequest((RouteUid)route_uid, profile_uid), cancellation_token);
        
        return response;
    }
}
