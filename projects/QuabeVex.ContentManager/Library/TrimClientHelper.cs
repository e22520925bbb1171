/*
 * Wraps a TrimClient with async calls that fetch, search, post, upload and download records, and
 * that look up locations and record types over its service client. Each call builds a relative
 * path with query parameters, logs it at TraceApi level through the context, and returns the typed
 * response. The helper holds the context and client it is given, and disposes that client when it
 * is disposed. Synchronous file posts run on the thread pool, and the download call briefly
 * installs a response filter on the shared service client.
 */
using PriraTor.Connectors.Sdk.Core;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
	internal partial class TrimClientHelper: IDisposable
	{
		public IContextBase Context { get; }
		public IXVEVO.GARROLOR.Service.Client.TrimClient Client { get; }
		/// <summary>
		/// Both arguments are required; a null for either throws ArgumentNullException.
		/// </summary>
		public TrimClientHelper(IContextBase context, IXVEVO.GARROLOR.Service.Client.TrimClient trim_client)
		{
			Context	= context ?? throw new ArgumentNullException(nameof(context));
			Client	= trim_client ?? throw new ArgumentNullException(nameof(trim_client));
		}
		public async Task<IXVEVO.GARROLOR.ServiceModel.VersionResponse> GetVersionAsync()
		{
			var path = $"/Version";
			Context.LogDebugMessage(LogLevel.TraceApi, $"Executing GET /Record");
			return await Client.ServiceClient.GetAsync<IXVEVO.GARROLOR.ServiceModel.VersionResponse>(path).ConfigureAwait(continueOnCapturedContext: false);
		}
		/// <summary>
		/// Maps each enum value to its member name for the properties query parameter; a null
		/// sequence yields null, which callers treat as sending no properties parameter.
		/// </summary>
		public static IEnumerable<string> ConvertPropertyIdsToNames(IEnumerable<PropertyIds> properties)
		{
			var enum_type = typeof(PropertyIds);
			return properties?
				.Select(p => System.Enum.GetName(enum_type, p))
				.ToArray();
		}
		public Task<RecordsResponse> GetRecordAsync(string uri_or_number, IEnumerable<PropertyIds> properties = null, string property_sets = null, string property_value = "Both")
		{
			return GetRecordAsync(uri_or_number, ConvertPropertyIdsToNames(properties), property_sets, property_value);
		}
		/// <summary>
		/// Builds /Record/{escaped value} and appends only the parameters that are set; for example
		/// ("REC/1", ["Title"], null, "Both") gives
		/// /Record/REC%2F1?properties=Title&amp;propertyValue=Both, and with all three unset no '?'
		/// is added.
		/// </summary>
		public async Task<RecordsResponse> GetRecordAsync(string uri_or_number, IEnumerable<string> properties = null, string property_sets = null, string property_value = "Both")
		{
			// The value is escaped, so a number containing '/', '?' or '&' stays within its path
			// segment.
			var relative_path	= new StringBuilder("/Record/" + Uri.EscapeDataString(uri_or_number ?? String.Empty));
			var query_params	= new List<string>();
			if (properties != null) query_params.Add("properties=" + String.Join(",", properties));
			if (property_sets != null) query_params.Add("propertySets=" + property_sets);
			// Passing null or an empty string drops propertyValue, which otherwise defaults to
			// Both.
			if (!String.IsNullOrEmpty(property_value)) query_params.Add("propertyValue=" + property_value);
			if (query_params.Any())
			{
				relative_path.Append("?");
				relative_path.Append(String.Join("&", query_params));
			}
			Context.LogDebugMessage(LogLevel.TraceApi, $"Executing record fetch: {relative_path}");
			var response = await Client.ServiceClient.GetAsync<RecordsResponse>(relative_path.ToString()).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Found record");
			return response;
		}
		public async Task<RecordsResponse> PostRecordAsync(Record record)
		{
			var path = $"/Record";
			Context.LogDebugMessage(LogLevel.TraceApi, $"Posting record: {path}");
			var response = await Client.ServiceClient.PostAsync<RecordsResponse>(path, requestDto: record).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Post completed");
			return response;
		}
		public async Task<RecordsResponse> PostRecordWithFileAsync(Record record, System.IO.Stream file_content, string file_name)
		{
			var suffix = $"/Record";
			Context.LogDebugMessage(LogLevel.TraceApi, $"Posting record with file: {suffix}");
			// PostFileWithRequest is synchronous, so it runs on the thread pool to keep the caller
			// from blocking; the record is sent alongside the file under the upload field name.
			var	response = await Task.Run(() => Client.ServiceClient.PostFileWithRequest<RecordsResponse>(suffix, file_content, file_name, record, "upload")).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Post completed");
			return response;
		}
		public async Task<UploadFileResponse> UploadFile(Stream stream, string file_name, string mime_type)
		{
			// Reading Length here requires a stream that supports seeking.
			Context.LogDebugMessage(LogLevel.TraceApi, $"Posting file: FileName='{file_name}' Length={stream.Length} MimeType='{mime_type}'");
			var response = await Task.Run(() => Client.ServiceClient.PostFile<UploadFileResponse>("/UploadFile", stream, file_name, mime_type)).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Post completed");
			return response;
		}
		/// <summary>
		/// The query is always sent and must not be null, since EscapeDataString throws on null;
		/// other parameters appear only when set. For example, query "title:test" with no
		/// properties, the default sortBy, start 1 and pageSize 50 gives
		/// /Record?q=title%3Atest&amp;sortBy=Name&amp;start=1&amp;pageSize=50.
		/// </summary>
		public async Task<RecordsResponse> SearchRecordsAsync(string query, IEnumerable<PropertyIds> properties, string property_sets = null, PropertyIds? sort_by =  PropertyIds.Name, int? start = null, int? page_size = null, bool count_results = false)
		{
			var	relative_path	= new StringBuilder("/Record");
			relative_path.Append("?q="		+ Uri.EscapeDataString(query));
			// String.Join writes each enum value by its member name.
			if (properties != null) relative_path.Append("&properties="			+ String.Join(",", properties));
			if (property_sets != null) relative_path.Append("&propertySets="	+ property_sets);
			if (sort_by != null) relative_path.Append($"&sortBy={sort_by}");
			if (start != null) relative_path.Append($"&start={start}");
			if (page_size != null) relative_path.Append($"&pageSize={page_size}");
			if (count_results) relative_path.Append($"&countResults=true");
			Context.LogDebugMessage(LogLevel.TraceApi, $"Executing record search: {relative_path}");
			var response = await Client.ServiceClient.GetAsync<RecordsResponse>(relative_path.ToString()).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Found {response.Results.Count} record(s)");
			return response;
		}
		/// <summary>
		/// Serves as the response filter in DownloadRecordAsync: copies the raw response body into
		/// the caller's stream and flushes it without closing it.
		/// </summary>
		void CopyContentResponseToStream(System.Net.HttpWebResponse response, Stream stream)
		{
			Context.LogDebugMessage(LogLevel.TraceApi, $"Writing response content to stream: ContentType={response.ContentType} ContentLength={response.ContentLength}");
			response.GetResponseStream().CopyTo(stream);
			stream.Flush();
		}
		public async Task DownloadRecordAsync(string record_number, Stream stream)
		{
			var request = new RecordDownload() {
				TrimType		= BaseObjectTypes.Record,
				Id				= record_number,
				DownloadType	= DownloadType.Native,
			};
			// The filter is set on the shared service client, so the body of the response to this
			// request is written into the given stream instead of being returned.
			Client.ServiceClient.ResponseFilter = response => CopyContentResponseToStream(response, stream);
			try
			{
				Context.LogDebugMessage(LogLevel.TraceApi, "Downloading record document");
				await Client.ServiceClient.GetAsync(request).ConfigureAwait(continueOnCapturedContext: false);
			}
			finally
			{
				// Clearing the filter even on failure keeps later requests through this client
				// from writing into the caller's stream.
				Client.ServiceClient.ResponseFilter = null;
			}

		}
		/// <summary>
		/// Unlike record search, every parameter is always sent, and properties must not be null
		/// because String.Join throws on it; the defaults ask for the first 200 locations sorted by
		/// type.
		/// </summary>
		public async Task<LocationsResponse> SearchLocationsAsync(string query, IEnumerable<PropertyIds> properties, PropertyIds sort_by = PropertyIds.Type, int start = 1, int page_size = 200)
		{
			var	relative_path	= new StringBuilder("/Location");
			relative_path.Append("?q="			+ Uri.EscapeDataString(query));
			relative_path.Append("&properties="	+ String.Join(",", properties));
			relative_path.Append($"&sortBy={sort_by}");
			relative_path.Append($"&start={start}");
			relative_path.Append($"&pageSize={page_size}");
			Context.LogDebugMessage(LogLevel.TraceApi, $"Executing location search: {relative_path}");
			var response = await Client.ServiceClient.GetAsync<LocationsResponse>(relative_path.ToString()).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Found {response.Results.Count} location(s)");
			return response;
		}
		public async Task<RecordTypesResponse> GetRecordTypeByUriOrName(string uri_or_name)
		{
			Context.LogDebugMessage(LogLevel.TraceApi, "Getting record type by uri or name: Value='" + uri_or_name + "'");
			var response = await Client.ServiceClient.GetAsync<RecordTypesResponse>("/RecordType/" + Uri.EscapeUriString(uri_or_name)).ConfigureAwait(continueOnCapturedContext: false);
			Context.LogDebugMessage(LogLevel.TraceApi, $"Found {response.Results.Count} record type(s)");
			return response;
		}
		/// <summary>
		/// Disposes the client passed to the constructor, so the helper owns it and the client must
		/// not be used afterwards.
		/// </summary>
		public void Dispose()
		{
			Client.Dispose();
		}
	}
}
