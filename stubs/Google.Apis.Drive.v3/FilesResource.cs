// Stand-in for Google.Apis.Drive.v3's FilesResource: list, get (metadata or content), create (metadata or a resumable
// media upload), update and delete of files and folders.
using System.IO;
using System.Threading.Tasks;
using Google.Apis.Discovery;
using Google.Apis.Download;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Util;

namespace Google.Apis.Drive.v3
{
    /// <summary>
    /// Lacks the library's copy, export, emptyTrash, generateIds and watch calls, and the update
    /// that uploads new content.
    /// </summary>
    public class FilesResource
    {
        private readonly IClientService _service;

        public FilesResource(IClientService service)
        {
            _service = service;
        }

        public virtual ListRequest List() => new ListRequest(_service);

        public virtual GetRequest Get(string fileId) => new GetRequest(_service, fileId);

        public virtual CreateRequest Create(Data.File body) => new CreateRequest(_service, body);

        public virtual CreateMediaUpload Create(Data.File body, Stream stream, string contentType) => new CreateMediaUpload(_service, body, stream, contentType);

        public virtual UpdateRequest Update(Data.File body, string fileId) => new UpdateRequest(_service, body, fileId);

        public virtual DeleteRequest Delete(string fileId) => new DeleteRequest(_service, fileId);

        public class ListRequest : DriveBaseServiceRequest<Data.FileList>
        {
            public ListRequest(IClientService service) : base(service)
            {
                InitParameters();
            }

            [RequestParameter("pageSize", RequestParameterType.Query)]
            public virtual int? PageSize { get; set; }

            [RequestParameter("q", RequestParameterType.Query)]
            public virtual string Q { get; set; }

            [RequestParameter("spaces", RequestParameterType.Query)]
            public virtual string Spaces { get; set; }

            public override string MethodName => "list";
            public override string HttpMethod => "GET";
            public override string RestPath => "files";

            /// <summary>
            /// Registers only pageSize, q and spaces; the library's list also takes pageToken,
            /// orderBy, corpora and more, so results cannot be paged through here.
            /// </summary>
            protected override void InitParameters()
            {
                base.InitParameters();
                foreach (var name in new[] { "pageSize", "q", "spaces" })
                    RequestParameters.Add(name, new Parameter { Name = name, IsRequired = false, ParameterType = "query" });
            }
        }

        public abstract class FileRequest<TResponse> : DriveBaseServiceRequest<TResponse>
        {
            protected FileRequest(IClientService service, string fileId) : base(service)
            {
                FileId = fileId;
            }

            [RequestParameter("fileId", RequestParameterType.Path)]
            public virtual string FileId { get; private set; }

            public override string RestPath => "files/{fileId}";

            protected override void InitParameters()
            {
                base.InitParameters();
                RequestParameters.Add("fileId", new Parameter { Name = "fileId", IsRequired = true, ParameterType = "path" });
            }
        }

        /// <summary>
        /// The library's get also takes supportsAllDrives and acknowledgeAbuse; this one takes only
        /// fields.
        /// </summary>
        public class GetRequest : FileRequest<Data.File>
        {
            public GetRequest(IClientService service, string fileId) : base(service, fileId)
            {
                InitParameters();
            }

            public override string MethodName => "get";
            public override string HttpMethod => "GET";

            /// <summary>Writes the file's content (alt=media) to the stream.</summary>
            public virtual Task<IDownloadProgress> DownloadAsync(Stream stream)
            {
                return new MediaDownloader(Service).DownloadAsync(GenerateRequestUri(), stream);
            }
        }

        public class CreateRequest : DriveBaseServiceRequest<Data.File>
        {
            private readonly Data.File _body;

            public CreateRequest(IClientService service, Data.File body) : base(service)
            {
                _body = body;
                InitParameters();
            }

            public override string MethodName => "create";
            public override string HttpMethod => "POST";
            public override string RestPath => "files";

            protected override object GetBody() => _body;
        }

        /// <summary>
        /// Sends only metadata; the library's update also takes addParents and removeParents, and
        /// an overload of it uploads new content.
        /// </summary>
        public class UpdateRequest : FileRequest<Data.File>
        {
            private readonly Data.File _body;

            public UpdateRequest(IClientService service, Data.File body, string fileId) : base(service, fileId)
            {
                _body = body;
                InitParameters();
            }

            public override string MethodName => "update";
            public override string HttpMethod => "PATCH";

            protected override object GetBody() => _body;
        }

        public class DeleteRequest : FileRequest<string>
        {
            public DeleteRequest(IClientService service, string fileId) : base(service, fileId)
            {
                InitParameters();
            }

            public override string MethodName => "delete";
            public override string HttpMethod => "DELETE";
        }

        /// <summary>The file's metadata, then its content, by Google's resumable upload protocol.</summary>
        public class CreateMediaUpload : ResumableUpload<Data.File, Data.File>
        {
            public CreateMediaUpload(IClientService service, Data.File body, Stream stream, string contentType)
                : base(service, "/upload/" + service.BasePath + "files", "POST", stream, contentType)
            {
                Body = body;
            }

            [RequestParameter("fields", RequestParameterType.Query)]
            public virtual string Fields { get; set; }
        }
    }
}
