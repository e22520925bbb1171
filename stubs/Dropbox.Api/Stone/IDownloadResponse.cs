// Stands in for Dropbox.Api.Stone.IDownloadResponse of the Dropbox .NET SDK: a downloaded file's metadata and content.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dropbox.Api.Stone
{
    /// <summary>
    /// Unlike the SDK, which also gives the content as bytes or text, this offers the content only
    /// as a stream.
    /// </summary>
    public interface IDownloadResponse<out TResponse> : IDisposable
    {
        TResponse Response { get; }

        Task<Stream> GetContentAsStreamAsync();
    }

    sealed class DownloadResponse<TResponse> : IDownloadResponse<TResponse>
    {
        readonly HttpResponseMessage _message;

        public DownloadResponse(TResponse response, HttpResponseMessage message)
        {
            Response = response;
            _message = message;
        }

        public TResponse Response { get; }

        public Task<Stream> GetContentAsStreamAsync() => _message.Content.ReadAsStreamAsync();

        public void Dispose() => _message.Dispose();
    }
}
