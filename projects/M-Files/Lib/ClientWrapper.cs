using PriraTor.MFiles.WebApi;
using Microsoft.Extensions.Logging;
using MFiles.WebApi.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PriraTor.Connectors.MFiles.Lib
{
    /// <summary>
    /// Низкоуровневый MWSFiles-клиент.
    /// Обеспечивает доступ к REST API ко всем необходимым методам API.
    /// </summary>
    internal sealed class ClientWrapper : IDisposable
    {
        /// <summary>
        /// The wrapper never creates the client itself, yet Dispose disposes it, so the wrapper
        /// becomes the client's owner once constructed.
        /// </summary>
        public MfwsClient Client { get; }

        /// <summary>
        /// Session is held only to be exposed; no method here reads it.
        /// </summary>
        public ClientSession Session { get; }

        private readonly ILogger _logger; // Интерфейс для записи сообщений в лог

        public ClientWrapper(ILogger logger, MfwsClient client, ClientSession session)
        {
            _logger = logger;
            Client = client;
            Session = session;
        }        

        /// <summary>
        /// Get the vaults list.
        /// </summary>
        public IEnumerable<Vault> GetVaults()
        {
            _logger.LogInformation("Getting vaults list");
            // The "online" flag is passed with no value, so the query string is just the flag
            // name.
            return Client.Get<Vault[]>("server/vaults?online");
        }

        /// <summary>
        /// Get the object classes list.
        /// </summary>
        public IEnumerable<ObjectClass> GetObjectClasses()
        {
            _logger.LogInformation("Getting object classes");
            return Client.Get<ObjectClass[]>("structure/classes");
        }

        /// <summary>
        /// Get the object classes list limited by the base type
        /// </summary>
        public IReadOnlyCollection<ObjectClass> GetObjectClasses(int object_type_id)
        {
            _logger.LogInformation($"Getting object classes: ObjectTypeId={object_type_id}");
            return Client.Get<ObjectClass[]>($"structure/classes?objtype={object_type_id}");
        }

        /// <summary>
        /// Get the object class details.
        /// </summary>
        public ExtendedObjectClass GetObjectClassById(int class_id)
        {
            _logger.LogInformation($"Getting class details: Id={class_id}");
            return Client.Get<ExtendedObjectClass>($"structure/classes/{class_id}");
        }

        /// <summary>
        /// Get the property definition list.
        /// </summary>
        public IEnumerable<PropertyDef> GetPropertyDefinitions()
        {
            _logger.LogInformation("Getting property definitions");
            return Client.Get<PropertyDef[]>("structure/properties");
        }

        /// <summary>
        /// Get the object types list.
        /// </summary>
        public IEnumerable<ObjType> GetObjectTypes()
        {
            _logger.LogInformation("Getting object types list");
            return Client.Get<ObjType[]>("structure/objecttypes");
        }

        /// <summary>
        /// Get the object list limitted by the object type
        /// </summary>
        public IEnumerable<ObjectVersion> GetObjects(int object_type_id)
        {
            _logger.LogInformation($"Fetching objects: ObjectTypeId={object_type_id}");
            var objects = Client.Get<Results<ObjectVersion>>($"objects/{object_type_id}");
            // Items may be null; the log then reports 0, but the null is returned to the caller
            // unchanged.
            _logger.LogInformation($"Items count = {objects.Items?.Count() ?? 0}");
            return objects.Items;
        }        

        /// <summary>
        /// Search for objects using quick search (free text)
        /// </summary>
        public IEnumerable<ObjectVersion> SearchObjects(int? object_type_id, string search_condition, int? max_results = null)
        {
            _logger.LogInformation($"Fetching objects: ObjectTypeId={object_type_id}, SearchText='{search_condition}'");
            // Parameters are joined in a fixed order: type, limit, then search text; each one
            // after the first gets an "&" delimiter.
            string obj_search_params = string.Empty;
            if (object_type_id != null)
            {
                if (obj_search_params.Length > 0)
                    obj_search_params += "&";
                // Example: type 0 with limit 50 gives "o=0&limit=50".
                obj_search_params += $"o={object_type_id}";
            }
            if (max_results != null)
            {
                if (obj_search_params.Length > 0)
                    obj_search_params += "&";
                obj_search_params += $"limit={max_results}";
            }
            if (!string.IsNullOrEmpty(search_condition))
            {
                if (obj_search_params.Length > 0) // Sequential query constructions require parameter delimiters.
                    obj_search_params += "&";
                // The search condition is appended verbatim, not escaped, so the caller must pass
                // an already formed and encoded query fragment such as the output of
                // ToQueryParameter.
                obj_search_params += search_condition;
            }
            // With no type, no limit and an empty condition the query is "objects.aspx?" with
            // nothing after the question mark.
            var obj_search_query = $@"objects.aspx?{obj_search_params}";
            var objects = Client.Get<Results<ObjectVersion>>(obj_search_query);
            _logger.LogInformation($"Items count = {objects.Items?.Count() ?? 0}");
            return objects.Items;
        }

        /// <summary>
        /// Returns the property values of the specified objects.
        /// </summary>
        public IReadOnlyList<PropertyValue[]> GetPropertiesOfObjects(IReadOnlyList<ObjVer> objects)
        {
            // Each object is logged as "Type/ID/Version", joined by "; ", e.g. "0/12/3; 0/15/1".
            var idList = objects.Select(x => $"{x.Type}/{x.ID}/{x.Version}").ToArray();
            var objectIds = string.Join("; ", idList);                       
            _logger.LogInformation("Fetching properties of objects: {ObjectIds}", objectIds);            
            // All objects are sent in one request; the result lists are expected to follow the
            // order of the input.
            var result = Client.Post<List<PropertyValue[]>>("objects/properties", objects);                 
            _logger.LogInformation($"Object count = {result.Count()}");
            return result;
        }

        /// <summary>
        /// Get the object list limitted by the object type with external search criteria
        /// </summary>
        public IEnumerable<ObjectVersion> GetObjects(int object_type_id, QuickSearchCondition search_condition)
        {
            _logger.LogInformation($"Fetching objects: ObjectTypeId={object_type_id}, SearchText='{search_condition.Value}', SearchOperator={search_condition.Operator}");
            // The condition must be non-null; its operator decides the query key, and an
            // unsupported operator throws before any request is sent.
            var objects = Client.Get<Results<ObjectVersion>>($"objects/{object_type_id}?{search_condition.ToQueryParameter()}");
            _logger.LogInformation($"Items count = {objects.Items?.Count() ?? 0}");
            return objects.Items;
        }

        /// <summary>
        /// Get the list of allowable values of a property
        /// </summary>
        public IEnumerable<ValueListItem> GetValueListItems(int object_type_id, int max_results)
        {
            _logger.LogInformation($"Fetching value list items: ObjectTypeId={object_type_id}, MaxResults={max_results}");
            // Only a single page of at most max_results items is requested; further items are not
            // fetched.
            var items = Client.Get<Results<ValueListItem>>($"valuelists/{object_type_id}/items?pagesize={max_results}");
            _logger.LogInformation($"Items count = {items.Items?.Count() ?? 0}");
            return items.Items;
        }

        /// <summary>
        /// Get the list of allowable values of a property
        /// </summary>
        public IEnumerable<ValueListItem> GetValueListItems(int object_type_id, NameFilterCondition name_filter, int max_results)
        {
            _logger.LogInformation($"Fetching value list items: ObjectTypeId={object_type_id}, FilterText='{name_filter.Value}', FilterOperator={name_filter.Operator}, MaxResults={max_results}");
            // The filter parameter is placed before pagesize, so it must not itself end with a
            // dangling "&".
            var items = Client.Get<Results<ValueListItem>>($"valuelists/{object_type_id}/items?{name_filter.ToQueryParameter()}&pagesize={max_results}");
            _logger.LogInformation($"Items count = {items.Items?.Count() ?? 0}");
            return items.Items;
        }

        /// <summary>
        /// Create a new M-Files object
        /// </summary>
        public ObjectVersion CreateObject(int object_type_id, ObjectCreationInfo creation_info)
        {
            _logger.LogInformation($"Creating new object: ObjectTypeId={object_type_id}");
            return Client.Post<ObjectVersion>($"objects/{object_type_id}", creation_info);
        }

        /// <summary>
        /// Get the latestvedrion object
        /// </summary>
        public ObjectVersion GetLatestVersion(int object_type_id, int object_id)
        {
            _logger.LogInformation($"Getting latest version: ObjectTypeId={object_type_id}, ObjectId={object_id}");
            return Client.Get<ObjectVersion>($"objects/{object_type_id}/{object_id}/latest");
        }
        /// <summary>
        /// Check the lates object version out
        /// </summary>
        public ObjectVersion CheckOutLatest(int object_type_id, int object_id)
        {
            // "latest" is passed as the version segment of the path instead of a numeric version.
            return CheckOut(object_type_id, object_id, "latest");
        }

        /// <summary>
        /// Check an object version out
        /// </summary>
        public ObjectVersion CheckOut(int object_type_id, int object_id, string version)
        {
            _logger.LogInformation($"Checking-out: ObjectTypeId={object_type_id}, ObjectId={object_id}, Version={version}");
            // Checking out and checking in use the same endpoint; only the status value in the
            // body differs.
            return Client.Put<ObjectVersion>($"objects/{object_type_id}/{object_id}/{version}/checkedout",
                new PrimitiveType<MFCheckOutStatus> { Value = MFCheckOutStatus.CheckedOutToMe }); // Check out
        }

        /// <summary>
        /// Check the lates object version in
        /// </summary>
        public ObjectVersion CheckInLatest(int object_type_id, int object_id)
        {
            return CheckIn(object_type_id, object_id, "latest");
        }

        /// <summary>
        /// Check an object version in
        /// </summary>
        public ObjectVersion CheckIn(int object_type_id, int object_id, string version)
        {
            _logger.LogInformation($"Checking-in: ObjectTypeId={object_type_id}, ObjectId={object_id}, Version={version}");
            return Client.Put<ObjectVersion>($"objects/{object_type_id}/{object_id}/{version}/checkedout",
                new PrimitiveType<MFCheckOutStatus> { Value = MFCheckOutStatus.CheckedIn }); // Check in
        }

        /// <summary>
        /// Update file info in the latest object version
        /// </summary>
        public ObjectVersion UpdateFileInfoLatest(int object_type_id, int object_id, int file_id, UploadInfo file_info)
        {
            return UpdateFileInfo(object_type_id, object_id, "latest", file_id, file_info);
        }

        /// <summary>
        /// Update file info in the object version
        /// </summary>
        public ObjectVersion UpdateFileInfo(int object_type_id, int object_id, string version, int file_id, UploadInfo file_info)
        {
            _logger.LogInformation($"Updating file info: ObjectTypeId={object_type_id}, ObjectId={object_id}, Version={version}, FileId={file_id}");
            // The request is sent as POST with "_method=PUT" in the query so the server treats it
            // as a PUT.
            return Client.Post<ObjectVersion>($"objects/{object_type_id}/{object_id}/{version}/files/{file_id}/upload.aspx?_method=PUT", file_info);
        }

        /// <summary>
        /// Upload the file in the latest object version
        /// </summary>
        public ObjectVersion UploadFileContentLatest(int object_type_id, int object_id, int file_id, Stream stream)
        {
            return UploadFileContent(object_type_id, object_id, "latest", file_id, stream);
        }

        /// <summary>
        /// Upload the file in the object version
        /// </summary>
        public ObjectVersion UploadFileContent(int object_type_id, int object_id, string version, int file_id, Stream stream)
        {
            _logger.LogInformation($"Uploading file content: ObjectTypeId={object_type_id}, ObjectId={object_id}, Version={version}, FileId={file_id}, StreamLength={stream.Length}");
            // The stream is read from its current position; Length is logged, so the stream must
            // support seeking.
            return Client.Put<ObjectVersion>($"objects/{object_type_id}/{object_id}/{version}/files/{file_id}/content", stream);
        }

        /// <summary>
        /// Upload the temporary file
        /// </summary>
        public UploadInfo UploadTemporaryFile(FileStream stream, string title = null)
        {
            if (string.IsNullOrEmpty(title))
                title = Path.GetFileNameWithoutExtension(stream.Name);
            _logger.LogInformation($"Uploading temporary file: Title={title}");
            // The upload result only gets the title and extension after the post, so these are
            // never sent with the content itself.
            var result = Client.Post<UploadInfo>("files", stream);
            result.Title = title;
            // The leading dot is dropped, e.g. ".pdf" gives "pdf"; a file name with no extension
            // gives an empty string.
            result.Extension = Path.GetExtension(stream.Name).TrimStart('.');
            return result;
        }

        /// <summary>
        /// Download the file from the latest object version
        /// </summary>
        public Stream DownloadFileContentLatest(int object_type_id, int object_id, int file_id)
        {
            return DownloadFileContent(object_type_id, object_id, "latest", file_id);
        }

        /// <summary>
        /// Downlaod the file from the object version
        /// </summary>
        public Stream DownloadFileContent(int object_type_id, int object_id, string version, int file_id)
        {
            _logger.LogInformation($"Downloading file content: ObjectTypeId={object_type_id}, ObjectId={object_id}, Version={version} FileId={file_id}");
            // The caller owns the returned stream and is responsible for disposing it.
            return Client.Get<Stream>($"objects/{object_type_id}/{object_id}/{version}/files/{file_id}/content");
        }

        /// <summary>
        /// Destroy the object with all its versions and files
        /// </summary>
        public void DestroyObject(int object_type_id, int object_id)
        {
            _logger.LogInformation($"Destorying object: ObjectTypeId={object_type_id}, ObjectId={object_id}");
            // allVersions=true removes every version, not only the latest one.
            Client.Delete($"objects/{object_type_id}/{object_id}/latest?allVersions=true");
        }

        public void Dispose()
        {
            Client.Dispose();
        }
    }
}
