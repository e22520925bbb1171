/*
 * Turns the service actions' request objects into the helper's record and location calls, each
 * with a fixed property list. The listing calls share NODE_PROPERTIES, and the location search
 * uses LOCATION_PROPERTIES. The download hooks a response filter onto the helper's shared service
 * client, copies the body into memory during the call, then removes the filter.
 */
using System.IO;
using System.Net.Mime;
using System.Threading.Tasks;
using IXVEVO.GARROLOR.ServiceModel;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// The record and location requests of the service actions, made through the helper's Service API calls.
    /// </summary>
    internal static class TrimClientHelperExtensions
    {
        private static readonly PropertyIds[] NODE_PROPERTIES = { PropertyIds.Uri, PropertyIds.RecordNumber, PropertyIds.RecordTitle, PropertyIds.RecordIsContainer };

        private static readonly PropertyIds[] LOCATION_PROPERTIES = { PropertyIds.Uri, PropertyIds.LocationFullFormattedName, PropertyIds.LocationEmailAddress, PropertyIds.LocationIdNumber };

        /// <summary>
        /// The records directly inside the record with that number.
        /// </summary>
        public static Task<RecordsResponse> GetRecordContentsAsync(this TrimClientHelper client, string record_number)
        {
            // Uses the search language's container clause; for example, record number "A1" becomes
            // "container:A1".
            return client.SearchRecordsAsync("container:" + record_number, NODE_PROPERTIES);
        }

        public static Task<RecordsResponse> GetSingleRecordAsync(this TrimClientHelper client, string uri_or_number)
        {
            return client.GetRecordAsync(uri_or_number, NODE_PROPERTIES);
        }

        public static Task<RecordsResponse> GetRecordsAsync(this TrimClientHelper client, GetRecords request)
        {
            // Uri is sent as its decimal text, so 42 goes as "42"; only Properties goes with it.
            return client.GetRecordAsync(request.Uri.ToString(), request.Properties);
        }

        public static Task<RecordsResponse> GetRecordsAsync(this TrimClientHelper client, SearchStringProperty query, bool count_results, int start, int page_size)
        {
            return client.SearchRecordsAsync(query.Value, NODE_PROPERTIES, start: start, page_size: page_size, count_results: count_results);
        }

        /// <summary>
        /// The record's document and the file name the service gives it (Content-Disposition).
        /// </summary>
        public static async Task<FileData> DownloadDocumentAsync(this TrimClientHelper client, FileDataV2 request)
        {
            var file_data = new FileData { InputStream = new MemoryStream() };
            var service_client = client.Client.ServiceClient;
            // The filter runs while the response is read, so the name and the body are captured
            // before GetAsync completes.
            service_client.ResponseFilter = response =>
            {
                // A missing Content-Disposition header makes the ContentDisposition constructor
                // throw, which fails the download.
                file_data.FileName = new ContentDisposition(response.Headers["Content-Disposition"]).FileName;
                response.GetResponseStream().CopyTo(file_data.InputStream);
            };
            try
            {
                await service_client.GetAsync(new RecordDownload { TrimType = BaseObjectTypes.Record, Id = request.Uri.ToString() }).ConfigureAwait(false);
            }
            finally
            {
                // Cleared even on failure, so that later requests through the same client are not
                // copied into this stream.
                service_client.ResponseFilter = null;
            }

            // Rewound because the copy left the position at the end of the stream.
            file_data.InputStream.Position = 0;
            return file_data;
        }

        public static Task<LocationsResponse> GetLocationsAsync(this TrimClientHelper client, GetLocations request)
        {
            // Take limits a single page, and no further pages are requested.
            return client.SearchLocationsAsync(request.Filter, LOCATION_PROPERTIES, page_size: request.Take);
        }
    }
}
