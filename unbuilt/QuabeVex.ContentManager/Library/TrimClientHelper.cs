/*
 * Wraps a TrimClient's service client in async calls that build REST URLs for records, record
 * types, field definitions, locations, file uploads and the API version, log each request and
 * return the typed response. Each call is raced against the caller's cancellation token through
 * TaskExtensions, which ends the wait but does not stop the request itself. The helper owns the
 * wrapped client and disposes it. A paging extension repeats the field-definition call until the
 * server reports no more items and joins the pages into one list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using IXVEVO.GARROLOR.Service.Client;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
	/// <summary>
	/// Helper class for TRIM client functionality
	/// </summary>
	internal class TrimClientHelper : IDisposable
	{
		/// <summary>
		/// Upper bound on the download read buffer; a smaller response of known length gets a
		/// buffer of exactly its size.
		/// </summary>
		private const int DOWNLOAD_BUFFER_SIZE = 5 * 1024 * 1024; // 5 MiB

		private readonly ILogger _logger;
		private readonly TrimClient _client;

		/// <summary>
		/// Create a new TRIM client instance
		/// </summary>
		public TrimClientHelper(ILogger context, TrimClient trim_client)
		{
			// Both the logger and the client are required, so a null fails at construction rather
			// than on the first request.
			_logger = context ?? throw new ArgumentNullException(nameof(context));
			_client = trim_client ?? throw new ArgumentNullException(nameof(trim_client));
		}

		/// <summary>
		/// Get the API version
		/// </summary>
		public async Task<VersionResponse> GetVersionAsync(CancellationToken cancellation_token = default)
		{
			_logger.LogInformation("Executing GET /Version");
			return await _client.ServiceClient.GetAsync<VersionResponse>("/Version").AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
		}

		/// <summary>
		/// Convert PropertyIds enum values to string property names for API query parameters
		/// </summary>
		public static IEnumerable<string> ConvertPropertyIdsToNames(IEnumerable<PropertyIds> properties)
		{
			var enum_type = typeof(PropertyIds);
			// A null list stays null, so GetRecordAsync leaves the properties parameter out;
			// otherwise each enum value becomes its declared name, collected eagerly into an
			// array.
			return properties?.Select(p => Enum.GetName(enum_type, p)).ToArray();
		}

		/// <summary>
		/// Get a record by URI or record number
		/// </summary>
		public Task<RecordsResponse> GetRecordAsync(string uri_or_number, IEnumerable<PropertyIds> properties = null, string property_sets = null, string property_value = "Both", CancellationToken cancellation_token = default)
		{
			return GetRecordAsync(uri_or_number, ConvertPropertyIdsToNames(properties), property_sets, property_value, cancellation_token);
		}

		/// <summary>
		/// Get a record by URI or record number
		/// </summary>
		public async Task<RecordsResponse> GetRecordAsync(string uri_or_number, IEnumerable<string> properties = null, string property_sets = null, string property_value = "Both", CancellationToken cancellation_token = default)
		{
			// The identifier is escaped, so a number containing '/', '?' or '&' stays within its
			// path segment.
			var url = new StringBuilder("/Record/" + Uri.EscapeDataString(uri_or_number ?? string.Empty));

			// Parameters are gathered first so that '?' is added only when at least one exists.
			// Example: "123" with properties A and B and the default property_value gives
			// /Record/123?properties=A,B&propertyValue=Both; nulls elsewhere and an empty
			// property_value give just /Record/123.
			var query_parameters = new List<string>();
			if (properties != null)
			{
				query_parameters.Add("properties=" + string.Join(",", properties));
			}

			if (property_sets != null)
			{
				query_parameters.Add("propertySets=" + property_sets);
			}

			if (!string.IsNullOrEmpty(property_value))
			{
				query_parameters.Add("propertyValue=" + property_value);
			}

			if (query_parameters.Any())
			{
				url.Append("?");
				url.Append(string.Join("&", query_parameters));
			}

			_logger.LogInformation($"Executing record fetch: {url.ToString()}");
			var result = await _client.ServiceClient.GetAsync<RecordsResponse>(url.ToString()).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation("Found record");

			return result;
		}

		/// <summary>
		/// Post a record
		/// </summary>
		public async Task<RecordsResponse> PostRecordAsync(Record record, CancellationToken cancellation_token = default)
		{
			var url = $"/Record";
			_logger.LogInformation("Posting record: " + url);

			var response = await _client.ServiceClient.PostAsync<RecordsResponse>(url, record).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Post completed");

			return response;
		}

		/// <summary>
		/// Upload a file
		/// </summary>
		public async Task<UploadFileResponse> PostFileAsync(Stream file_content, string file_name, CancellationToken cancellation_token = default)
		{
			var request = new UploadFile();
			// The upload URL comes from the POST route bound to the UploadFile request type rather
			// than from a literal path, unlike the UploadFile method, which posts to /UploadFile.
			var url = _client.ServiceClient.ResolveTypedUrl("POST", request);
			_logger.LogInformation("Posting file: " + url);

			// Task.Run makes the upload call awaitable, so it can be raced against the
			// cancellation token like the other calls.
			var response = await Task.Run(() => _client.ServiceClient.PostFileWithRequest<UploadFileResponse>(url, file_content, file_name, request, "Files")).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Post completed");

			return response;
		}

		/// <summary>
		/// Get a list of record types
		/// </summary>
		public async Task<RecordTypesResponse> GetRecordTypesAsync(CancellationToken cancellation_token = default)
		{
			// Query * with the Detailed property set asks for every record type in one call, with
			// no paging parameters.
			var url = new StringBuilder("/RecordType/?q=*");
			url.Append("&propertySets=Detailed");

			_logger.LogInformation($"Fetching record types: {url}");
			var response = await _client.ServiceClient.GetAsync<RecordTypesResponse>(url.ToString()).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);

			return response;
		}

		/// <summary>
		/// Get the field definitions for a given record type
		/// </summary>
		public async Task<FieldDefinitionsResponse> GetFieldDefinitionsForRecordTypeAsync(string uri_or_name, IList<string> include_properties = null, PaginationOptions pagination_options = null, CancellationToken cancellation_token = default)
		{
			var url = new StringBuilder("/FieldDefinition/");
			// uri_or_name goes into the q clause as given, while each include_properties name is
			// escaped. Example: name X, properties [A], Start 1 and PageSize 200 give
			// /FieldDefinition/?q=forRecords=X&propertySets=Detailed&properties=A&start=1&pageSize=200.
			url.Append("?q=forRecords=" + uri_or_name);
			url.Append("&propertySets=Detailed");

			if (include_properties != null && include_properties.Any())
			{
				url.Append("&properties=");
				url.Append(string.Join(",", include_properties.Select(Uri.EscapeDataString)));
			}

			if (pagination_options != null)
			{
				url.Append($"&start={pagination_options.Start}");
				url.Append($"&pageSize={pagination_options.PageSize}");
			}

			_logger.LogInformation($"Fetching field definitions for record type: {url}");
			var response = await _client.ServiceClient.GetAsync<FieldDefinitionsResponse>(url.ToString()).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);

			return response;
		}

		/// <summary>
		/// Upload a file
		/// </summary>
		public async Task<UploadFileResponse> UploadFile(Stream stream, string file_name, string mime_type, CancellationToken cancellation_token = default)
		{
			// stream.Length is read for the log, so the stream must report its length; a stream
			// that cannot throws here before anything is sent.
			_logger.LogInformation($"Posting file: FileName='{file_name}' Length={stream.Length} MimeType='{mime_type}'");
			var response = await Task.Run(() => _client.ServiceClient.PostFile<UploadFileResponse>("/UploadFile", stream, file_name, mime_type)).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Post completed");

			return response;
		}

		/// <summary>
		/// Search for records
		/// </summary>
		public async Task<RecordsResponse> SearchRecordsAsync(string query, IEnumerable<PropertyIds> properties, string property_sets = null, PropertyIds? sort_by = (PropertyIds)26, int? start = null, int? page_size = null, bool count_results = false, CancellationToken cancellation_token = default)
		{
			var url = new StringBuilder("/Record");
			// The query is escaped, and property ids and sort_by are written in their enum string
			// form. Each optional part is skipped when it is null or false, so the server's
			// defaults apply to it.
			url.Append("?q=" + Uri.EscapeDataString(query));

			if (properties != null)
			{
				url.Append("&properties=" + string.Join(",", properties));
			}

			if (property_sets != null)
			{
				url.Append("&propertySets=" + property_sets);
			}

			if (sort_by.HasValue)
			{
				url.Append($"&sortyBy={sort_by}");
			}

			if (start.HasValue)
			{
				url.Append($"&start={start}");
			}

			if (page_size.HasValue)
			{
				url.Append($"&pageSize={page_size}");
			}

			if (count_results)
			{
				url.Append("&countResults=true");
			}

			_logger.LogInformation($"Executing record search: {url}");
			var response = await _client.ServiceClient.GetAsync<RecordsResponse>(url.ToString()).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Found {response.Results.Count} record(s)");

			return response;
		}

		/// <summary>
		/// Download the document for the given record number
		/// </summary>
		public async Task DownloadRecordAsync(string record_number, Stream stream, CancellationToken cancellation_token = default)
		{
			var request = new RecordDownload
			{
				TrimType = BaseObjectTypes.Record,
				Id = record_number,
				DownloadType = default(DownloadType)
			};

			_client.ServiceClient.CancelAsync();

			_logger.LogInformation("Downloading record document");
			// The raw HttpWebResponse is requested so the body can be streamed instead of
			// deserialized; the using block closes it even if copying fails.
			using (var web_response = await _client.ServiceClient.GetAsync<System.Net.HttpWebResponse>(request).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false))
			{
				_logger.LogInformation($"Writing response content to stream: ContentType={web_response.ContentType} ContentLength={web_response.ContentLength}");
				var sw = System.Diagnostics.Stopwatch.StartNew();
				try
				{
					using (var response_stream = web_response.GetResponseStream())
					{
						// A negative ContentLength means the length is unknown, so the full cap is
						// used; otherwise the smaller of the length and the cap is used, which
						// also keeps the int cast in range. Example: 1,000 bytes gives a
						// 1,000-byte buffer, 20 MiB gives 5 MiB, and -1 gives 5 MiB.
						var buffer_size = web_response.ContentLength < 0 ? DOWNLOAD_BUFFER_SIZE : (int) Math.Min(web_response.ContentLength, DOWNLOAD_BUFFER_SIZE);
						var buffer = new byte[buffer_size];

						var position = 0;
						// Copies until ReadAsync returns 0 at the end of the stream; position
						// counts the bytes already written and is used only in the debug log.
						for(int count; (count = await response_stream.ReadAsync(buffer, 0, buffer_size, cancellation_token).ConfigureAwait(false)) != 0; position += count)
						{
							// The level check avoids building the log arguments for every chunk
							// when debug logging is off.
							if (_logger.IsEnabled(LogLevel.Debug))
							{
								_logger.LogDebug("Copying byte range {RangeStart}-{RangeEnd} of {ContentLength} to output stream", position, position + count, web_response.ContentLength);
							}

							await stream.WriteAsync(buffer, 0, count, cancellation_token).ConfigureAwait(false);
						}

						// The caller's stream is flushed but not closed; the caller keeps
						// ownership of it.
						stream.Flush();
					}
				}
				finally
				{
					// Elapsed time is logged whether the copy succeeds, fails or is canceled.
					sw.Stop();
					_logger.LogInformation("Record download completed in {ElapsedMs}ms", sw.ElapsedMilliseconds);
				}
			}
		}

		/// <summary>
		/// Search for locations
		/// </summary>
		public async Task<LocationsResponse> SearchLocationsAsync(string query, IEnumerable<PropertyIds> properties, PropertyIds sort_by = (PropertyIds)245, int start = 1, int page_size = 200, CancellationToken cancellation_token = default)
		{
			var url = new StringBuilder("/Location");
			url.Append("?q=" + Uri.EscapeDataString(query));
			// Unlike the record search, every parameter is always sent, so query and properties
			// must not be null: Uri.EscapeDataString and string.Join throw on null.
			url.Append("&properties=" + string.Join(",", properties));
			url.Append($"&sortyBy={sort_by}");
			url.Append($"&start={start}");
			url.Append($"&pageSize={page_size}");

			_logger.LogInformation($"Executing location search: {url}");
			var response = await _client.ServiceClient.GetAsync<LocationsResponse>(url.ToString()).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Found {response.Results.Count} location(s)");

			return response;
		}

		/// <summary>
		/// Get record type by URI or Name
		/// </summary>
		public async Task<RecordTypesResponse> GetRecordTypeByUriOrName(string uri_or_name, CancellationToken cancellation_token = default)
		{
			_logger.LogInformation("Getting record type by uri or name: Value='" + uri_or_name + "'");
			// Escaping keeps a name with spaces or slashes in a single path segment; a null name
			// throws from Uri.EscapeDataString.
			var response = await _client.ServiceClient.GetAsync<RecordTypesResponse>("/RecordType/" + Uri.EscapeDataString(uri_or_name)).AwaitTaskOrCancellationToken(cancellation_token).ConfigureAwait(false);
			_logger.LogInformation($"Found {response.Results.Count} record type(s)");

			return response;
		}

		/// <summary>
		/// Disposing the helper also disposes the TrimClient passed in, so that client must not be
		/// used afterwards.
		/// </summary>
		public void Dispose()
		{
			_client.Dispose();
		}
	}

	/// <summary>
	/// Lets a service call that takes no token be abandoned when the caller's token fires.
	/// </summary>
	static class TaskExtensions
	{
		public static async Task AwaitTaskOrCancellationToken(this Task task, CancellationToken cancellation_token)
		{
			var task_completion_source = new TaskCompletionSource<bool>();
			// If the token is already canceled, the callback runs at once and the canceled source
			// competes in the race immediately.
			cancellation_token.Register(() =>
			{
				task_completion_source.TrySetCanceled();
			});

			// WhenAny yields whichever task finished first; awaiting that task rethrows its
			// exception or, when the token won, a TaskCanceledException. The original task is not
			// stopped and keeps running after a cancellation.
			await (await Task.WhenAny(task, task_completion_source.Task).ConfigureAwait(false)).ConfigureAwait(false);
		}

		public static async Task<TResult> AwaitTaskOrCancellationToken<TResult>(this Task<TResult> task, CancellationToken cancellation_token)
		{
			var task_completion_source = new TaskCompletionSource<TResult>();
			cancellation_token.Register(() =>
			{
				task_completion_source.TrySetCanceled();
			});

			// Same race as the non-generic overload, returning the service result when the service
			// task wins.
			return await(await Task.WhenAny(task, task_completion_source.Task).ConfigureAwait(false)).ConfigureAwait(false);
		}
	}

	internal static class TrimClientHelperExtensions
	{
		// Get all the fields for a specified record type
		public static async Task<IList<FieldDefinition>> GetAllFieldDefinitionsForRecordTypeAsync(this TrimClientHelper client, string uri_or_name, IList<string> include_properties = null, CancellationToken cancellation_token = default)
		{
			// Pages of 200 starting at 1 are fetched and appended in order; each next request
			// passes the count just received to AdvanceBy, and the loop stops once the server
			// reports no more items.
			var pagination_options = new PaginationOptions(start: 1, page_size: 200);
			var response = await client.GetFieldDefinitionsForRecordTypeAsync(uri_or_name, include_properties, pagination_options, cancellation_token).ConfigureAwait(false);
			var field_definitions = response.Results.ToList();

			while (response.HasMoreItems)
			{
				pagination_options = pagination_options.AdvanceBy(response.Results.Count);
				response = await client.GetFieldDefinitionsForRecordTypeAsync(uri_or_name, include_properties, pagination_options, cancellation_token).ConfigureAwait(false);

				field_definitions.AddRange(response.Results);
			}

			return field_definitions;
		}
	}
}
