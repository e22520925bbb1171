/*
 * A stored download with its length, original filename and last access time, read back in byte
 * ranges.
 */
using System;

namespace PriraTor.IntegrationServices.Services
{
    internal interface IDownloadFileStream
    {
        DateTime LastAccessedTime { get; }

        long Length { get; }

        string OriginalFilename { get; }

        byte[] ReadStream(int position, int length);
    }
}
