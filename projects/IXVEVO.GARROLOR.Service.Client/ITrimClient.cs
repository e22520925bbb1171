/*
 * Declares the members a client of the service must provide: setup with a base address,
 * credentials and headers, typed and URL-based POST and GET calls in blocking and asynchronous
 * forms, document downloads that return a string, and file uploads. Any implementing class must
 * supply every one of them.
 */
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using ServiceStack.Web;
using System;
using System.IO;
using System.Net;

namespace IXVEVO.GARROLOR.Service.Client
{
    public interface ITrimClient
    {
        /// <summary>
        /// BaseUrl has only a getter, so this is the one member here that takes the base address.
        /// </summary>
        void Initialise(string baseUri);
        string BaseUrl { get; }

        bool AllowAutoRedirect { get; set; }
        bool AlwaysSendBasicAuthHeader { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        void AddHeader(string name, string value);
        /// <summary>
        /// Credentials has no getter, so a caller cannot read back what it set through this
        /// interface.
        /// </summary>
        ICredentials Credentials {
            set;
        }

        TResponse PostFileWithRequest<TResponse>(FileInfo fileToUpload, Record request);
        void Post(string relativeOrAbsoluteUrl);
        TResponse Post<TResponse>(IReturn<TResponse> request);
        TResponse Post<TResponse>(PostSearch request);
        void Post(IReturnVoid request);
        /// <summary>
        /// The async members return void, so they give the caller no task or result to await.
        /// </summary>
        void PostAsync<TResponse>(IReturn<TResponse> request);
        void PostAsync<TResponse>(string relativeOrAbsoluteUrl, object request);
        void CancelAsync();

        TResponse Get<TResponse>(IReturn<TResponse> request);
        TResponse Get<TResponse>(PostSearch request);
        TResponse Get<TResponse>(string relativeOrAbsoluteUrl);
        void GetAsync<TResponse>(IReturn<TResponse> request);
        void GetAsync<TResponse>(string relativeOrAbsoluteUrl);

        String GetDocument(ChildHtml request, String fileDownloadPath = "", String fileName = null);
        String GetDocument(RenditionDownload request, String fileDownloadPath = "", String fileName = null);
        String GetDocument(PrintReport request, String fileDownloadPath = "", String fileName = null);
        String GetDocument(ChildDownload request, String fileDownloadPath = "", String fileName = null);
        /// <summary>
        /// Unlike the other GetDocument overloads, fileDownloadPath has no default here, and there
        /// is an extra optional fileTitle.
        /// </summary>
        String GetDocument(RecordDownload request, String fileDownloadPath, String fileName = null, String fileTitle = null);

        /// <summary>
        /// Uploads take either a file on disk or a stream; the stream form also needs the file name
        /// passed in.
        /// </summary>
        UploadFileResponse UploadFile(FileInfo fileToUpload, String mimeType);
        UploadFileResponse UploadFile(Stream fileToUpload, String fileName, String mimeType);

    }

}
