/*
 * Creates a saved form for a forms page by sending a JSON POST to that page's management sessions
 * endpoint and reading the JSON reply into a SavedForm. The constructor stores the endpoint, an
 * optional key and an optional impersonation value. CreatedSavedForm builds the request URI from
 * the endpoint and maps any metadata items to models through the shared AutoMapper profile. It
 * sends through the base class HttpClient, and the reply fields savedId, pageId and token fill the
 * result. A private helper builds a FormsManagementClient that reuses the same HttpClient and the
 * stored impersonation value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using PriraTor.WebApps.API;
using PriraTor.WebApps.API.Contracts.Shared.Metadata;
using PriraTor.WebApps.Metadata;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;

namespace PriraTor.WebApps.SDK.Pages.Forms;

public class FormsClient : API.Client, IFormsClient
{
    private readonly string _endpoint;
    private readonly string _key;
    private readonly string? _impersonation;

    public FormsClient(string endpoint, string? key = null, string? impersonation = null,
        ILogger? logger = null, HttpMessageHandler? handler = null) : base(handler)
    {
        _endpoint = endpoint;
        _key = key;
        _impersonation = impersonation;

        // With no logger supplied, log calls go to a no-op logger, so Logger is never null.
        Logger = logger ?? NullLogger.Instance;
    }

    // This field provides the module with a common Mapper instance that can be used to map objects between
    // different formats e.g. MetadataItemModel to IMetaDataItem etc.
    private static readonly IMapper Mapper = new MapperConfiguration(
            expression => expression
                .AddProfile<PriraTor.WebApps.Metadata.Serialization.Mapping.MetadataProfile>())
        .CreateMapper();

    /// <inheritdoc />
    protected override ILogger Logger { get; }

    /// <inheritdoc />
    public async Task<SavedForm> CreatedSavedForm(string pageId, string? notificationAddress = null,
        CancellationToken cancellationToken = default, IMetadataCollection? metadata = null,
        Guid? campaignId = default)
    {
        if (string.IsNullOrEmpty(pageId))
            throw new ArgumentException("PageId must not be null or empty");
        
        // Null arguments still add their keys, and they serialize as JSON null rather than being
        // left out.
        var payload = new JObject
        {
            { "campaignId", campaignId },
            { "metadata", getMetadata(metadata) },
            { "notificationAddress", notificationAddress }
        };

        // The endpoint must parse as an absolute URI, or the Uri constructor throws before any
        // request is built.
        var builder = new UriBuilder(new Uri(_endpoint ?? ""));
        // Trimming the trailing slash avoids a double slash; for example, base path "/base/" with
        // pageId "abc" becomes "/base/api/page/forms/abc/management/sessions".
        builder.Path = builder.Path.TrimEnd('/') + "/api/page/forms/" + pageId + "/management/sessions";

        var requestUri = builder.Uri;

        using var request = new HttpRequestMessage(HttpMethod.Post, requestUri);
        
        // Without a key, the request is sent with no Authorization header.
        if (_key != null)
            request.Headers.Authorization = new AuthenticationHeaderValue("Key", _key);

        var content = payload.ToString();

        request.Content = new StringContent(content)
        {
            Headers = { ContentType = new MediaTypeHeaderValue("application/json") }
        };

        HttpResponseMessage response;

        try
        {
            Logger.LogDebug("Issuing upload request");
            response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
        }
        catch (Exception e)
        {
            Logger.LogError("Upload request failed");
            // Every send failure, including cancellation and a non-success status, surfaces
            // wrapped in PriraTorApiException.
            throw new PriraTorApiException(e);
        }

        var json = await response.Content.ReadAsStringAsync();
        
        var responseModel = JObject.Parse(json);
        
        var savedId = responseModel["savedId"].Value<string>();
        
        // A returned ID that is not a GUID throws PriraTorApiException instead of yielding an
        // empty Id.
        return new SavedForm
        {
            Id = Guid.TryParse(savedId, out var guid) ? guid 
                : throw new PriraTorApiException(new ArgumentException($"Failed to parse returned ID: \"{savedId}\" from API")),
            PageId = responseModel["pageId"].Value<string>(),
            Token = responseModel["token"].Value<string>()
        };
    }

    /// <summary>
    /// Returns null for null metadata, so the payload's "metadata" field is sent as JSON null.
    /// </summary>
    private JToken? getMetadata(IEnumerable<IMetaDataItem>? metadata)
    {
        if (metadata == null)
            return null;

        // ToArray enumerates the metadata once before mapping each item to a MetadataItemModel.
        var metadataModelArray = Mapper.Map<MetadataItemModel[]>(metadata.ToArray());
        
        return JToken.FromObject(metadataModelArray);
    }
    
    /// <summary>
    /// The endpoint and key come from the arguments, while impersonation comes from the constructor
    /// and the HttpClient instance is shared with this client.
    /// </summary>
    private FormsManagementClient createManagementClient(string endpoint, string key) =>
        new(new ApiConfiguration(endpoint)
        {
            Key = key,
            Impersonate = _impersonation,
        }, HttpClient);
}
