/*
 * Exposes HTTP endpoints for document queues and their items: creating, reading, updating, listing
 * and deleting queues, adding items with uploaded files, downloading item files, and claiming and
 * releasing items. Each action hands its route and body values to QueueService or QueueItemService
 * and maps the outcome to a status code. ResourceNotFoundException becomes 404 with an ApiError,
 * and in most actions any other exception becomes 500 carrying the exception message. GetQueueById
 * and ListQueues have no general catch, so other failures escape those actions. Adding an item
 * reads its JSON description from the multipart form by hand through ReadValueFromStream.
 */
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Api.Contracts.Requests;
using PriraTor.Server.Api.Contracts.Responses;
using PriraTor.Server.DocumentQueues.Services;
using PriraTor.Server.DocumentQueues.Services.Exceptions;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;

using Newtonsoft.Json;

using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.Server.Web.Controllers;

/// <summary>
/// Every action here requires an authenticated user, since none of them opts out with
/// AllowAnonymous.
/// </summary>
[Authorize]
public class QueuesController : ControllerBase
{
    /// <summary>
    /// Queue-level operations go to _queueService; item, file and claim operations go to
    /// _queueItemService.
    /// </summary>
    private readonly QueueService _queueService;
    private readonly QueueItemService _queueItemService;

    public QueuesController(QueueService queue_service, QueueItemService queue_item_service)
    {
        // Null services fail construction at once rather than on the first request.
        _queueService = queue_service ?? throw new ArgumentNullException(nameof(queue_service));
        _queueItemService = queue_item_service ?? throw new ArgumentNullException(nameof(queue_item_service));
    }
    
    [HttpPost("api/queues", Name = "AddQueue")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueue))]
    [ProducesResponseType(statusCode: 409)]
    public async Task<IActionResult> AddQueue([FromBody] CreateDocumentQueueRequest data)
    {
        // AddQueue has no not-found case: every failure from AddAsync, whatever its type, is
        // returned as 500 with the exception message.
        try
        {
            var document = await _queueService.AddAsync(data);
            return Ok(document);
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    /// <summary>
    /// Uploads may be large, so the default request body size limit is lifted for this action.
    /// </summary>
    [DisableRequestSizeLimit]
    [HttpPost("api/queues/{queue_id}/items", Name = "AddItemToQueue")]
    [Consumes("multipart/form-data")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueueItem))]
    [ProducesResponseType(statusCode: 400, Type = typeof(ApiError))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> AddItemToQueue(Guid queue_id, [FromForm(Name = "file")] IFormFileCollection files)
    {
        try
        {
            // The item description can arrive as a plain form field named 'item' holding JSON
            // text, or as an uploaded part named 'item' whose content is that JSON; the field is
            // used when both exist.
            CreateDocumentQueueItemRequest? item = null;
            
            // handle item from multipart form
            var form = await Request.ReadFormAsync().ConfigureAwait(false);
            // ContainsKey only sees text fields, so a file part named 'item' falls through to the
            // else branch.
            if (form.ContainsKey("item"))
            {
                var item_data = form["item"];
                using var string_reader = new StringReader(item_data.ToString());
                // The field text is parsed with Newtonsoft through ReadValueFromStream rather than
                // by model binding.
                item = ReadValueFromStream(string_reader);
            }
            else
            {
                // Request.Form reuses the form already read above, so the body is not parsed a
                // second time.
                var file = Request.Form.Files.GetFile("item");
                
                if (file == null)
                {
                    // Without a field or a file named 'item' there is nothing to describe the
                    // item, so the request is rejected with 400 before any service call.
                    return BadRequest(new ApiError("Missing form data 'item'"));
                }
                
                // The stream and its reader live only inside this branch; the JSON is fully
                // deserialized before they are disposed.
                using var stream = file.OpenReadStream();
                using var stream_reader = new StreamReader(stream);
                item = ReadValueFromStream(stream_reader);
            }

            // files holds the parts bound from the 'file' form name; item may be null if the JSON
            // text was the literal null or empty.
            var documents = await _queueItemService.AddAsync(queue_id, item, files);
            return Ok(documents);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    [HttpGet("api/queues/{queue_id}", Name = "GetQueueById")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueue))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> GetQueueById(Guid queue_id)
    {
        try
        {
            // Only ResourceNotFoundException is caught here; any other exception propagates out of
            // the action to the framework's error handling.
            var queue = await _queueService.GetByIdAsync(queue_id);
            return Ok(queue);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
    }

    [HttpGet("api/queues/{queue_id}/items/{item_id}", Name = "GetItemInQueue")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueueItem))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> GetItemInQueue(Guid queue_id, Guid item_id)
    {
        try
        {
            // Only item_id reaches the service; queue_id from the route is not used in the lookup.
            var item = await _queueItemService.GetByIdAsync(item_id);
            return Ok(item);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }
    
    [HttpGet("api/queues/{queue_id}/items/{item_id}/files/{file_id}", Name = "GetItemFileContent")]
    [Produces(contentType: "application/octet-stream", Type = typeof(FileResult))]
    [SwaggerResponse(404, type: typeof(ApiError), ContentTypes = new []{ "application/json" })]
    public async Task<IActionResult> GetItemFileContent(Guid queue_id, Guid item_id, Guid file_id)
    {
        try
        {
            // The file record is fetched first to supply the download name; if either lookup
            // throws ResourceNotFoundException the response is 404.
            var file = await _queueItemService.GetFileAsync(item_id, file_id);
            var stream = await _queueItemService.GetFileContentAsync(item_id, file_id);
            // FileStreamResult writes and then disposes the stream, so it is not disposed here.
            return File(stream, contentType: "application/octet-stream", file.Name);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    [HttpPost("api/queues/{queue_id}/items/{item_id}/claim", Name = "ClaimItemById")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueueItemAndClaim))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> ClaimItemById(Guid queue_id, Guid item_id)
    {
        try
        {
            // queue_id is not passed on; the claim targets item_id alone.
            var claim = await _queueItemService.ClaimItemByIdAsync(item_id);
            return Ok(claim);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }
    
    [HttpPost("api/queues/{queue_id}/claims", Name = "ClaimNextItemInQueue")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueueItemAndClaim))]
    [ProducesResponseType(statusCode: 204)]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> ClaimNextItemInQueue(Guid queue_id)
    {
        try
        {
            // A null result from the service is reported as 204 No Content with no body, not as
            // 404; only ResourceNotFoundException gives 404.
            var item = await _queueItemService.ClaimNextItemAsync(queue_id);
            if (item != null)
            {
                return Ok(item);
            }
            
            return NoContent();
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    [HttpDelete("api/queues/{queue_id}/claims/{claim_id}", Name = "ReleaseClaim")]
    [ProducesResponseType(statusCode: 204)]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> ReleaseClaim(Guid queue_id, Guid claim_id)
    {
        try
        {
            // The claim is identified by claim_id only; queue_id from the route is not passed on.
            await _queueItemService.ReleaseClaimAsync(claim_id);
            return NoContent();
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }
    
    [HttpGet("api/queues", Name = "ListQueues")]
    [ProducesResponseType(statusCode: 200, Type = typeof(ApiCollectionResponse<DocumentQueue>))]
    public async Task<IActionResult> ListQueues()
    {
        // No try block: any exception from ListAsync escapes the action.
        var queues = await _queueService.ListAsync();
        return Ok(queues);
    }

    [HttpGet("api/queues/{queue_id}/items", Name = "ListItemsInQueue")]
    [ProducesResponseType(statusCode: 200, Type = typeof(ApiCollectionResponse<DocumentQueueItem>))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> ListItemsInQueue(Guid queue_id)
    {
        try
        {
            // Items are listed by queue_id; a ResourceNotFoundException from the service becomes
            // 404.
            var items = await _queueItemService.ListAsync(queue_id);
            return Ok(items);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    /// <summary>
    /// Updates use POST on the queue's own route, not PUT or PATCH.
    /// </summary>
    [HttpPost("api/queues/{queue_id}", Name = "UpdateQueue")]
    [ProducesResponseType(statusCode: 200, Type = typeof(DocumentQueue))]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> UpdateQueue(Guid queue_id, [FromBody] UpdateDocumentQueueRequest data)
    {
        try
        {
            var queue = await _queueService.UpdateAsync(queue_id, data);
            return Ok(queue);
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    [HttpDelete("api/queues/{queue_id}", Name = "DeleteQueue")]
    [ProducesResponseType(statusCode: 204)]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> DeleteQueue(Guid queue_id)
    {
        try
        {
            // Success returns no body; the 204 status alone signals it.
            await _queueService.DeleteAsync(queue_id);
            return NoContent();
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }

    [HttpDelete("api/queues/{queue_id}/items/{item_id}", Name = "DeleteItemInQueue")]
    [ProducesResponseType(statusCode: 204)]
    [ProducesResponseType(statusCode: 404, Type = typeof(ApiError))]
    public async Task<IActionResult> DeleteItemInQueue(Guid queue_id, Guid item_id, [FromQuery] Guid claim_id)
    {
        try
        {
            // claim_id is bound from the query string, not the route, and goes to the service
            // together with item_id; queue_id is not passed.
            await _queueItemService.DeleteAsync(item_id, claim_id);
            return NoContent();
        }
        catch (ResourceNotFoundException e)
        {
            return NotFound(new ApiError(e.Message));
        }
        catch (Exception e)
        {
            return StatusCode(StatusCodes.Status500InternalServerError, value: new ApiError(e.Message));
        }
    }
    
    /// Handle issues parsing multipart forms that lead to: System.ArgumentException: The input does not contain any JSON tokens. 
    /// Expected the input to start with a valid JSON token, when isFinalBlock is true.
    /// The JSON is invalid. Expected a delimiter after a value. After constructing a value with a new Encoding.UTF8, be sure to explicitly throw for invalid UTF-8 via the throwOnError: true parameter.
    /// So far best fix has been to read the payload yourself rather than accept it built for you...
    /// https://github.com/dotnet/aspnetcore/issues/25381
    /// https://github.com/dotnet/aspnetcore/issues/46611
    internal static CreateDocumentQueueItemRequest? ReadValueFromStream(TextReader stream_reader)
    {
        // Newtonsoft's JsonTextReader is used instead of System.Text.Json; disposing it also
        // closes stream_reader by default, which the caller's own using then disposes again
        // without harm.
        using var json_reader = new JsonTextReader(stream_reader);
        // A fresh serializer with default settings: property names match case-insensitively and
        // unknown members are ignored.
        var serializer = new JsonSerializer();
        // Returns null when the text is the JSON literal null or holds no tokens; malformed JSON
        // throws a JsonReaderException, which AddItemToQueue turns into a 500 response.
        return serializer.Deserialize<CreateDocumentQueueItemRequest>(json_reader);
    }
}
