/*
 * Stores streams under a returned string id, then gets or removes them by that id.
 */
using System.IO;

namespace PriraTor.IntegrationServices.Services
{
    internal interface IDownloadManager
    {
        string Add(string original_filename, Stream source_stream);

        IDownloadFileStream Get(string id);

        void Remove(string id);
    }
}
