/*
 * Returns the later of a file's creation and last-write times; on a tie, the last-write time is
 * returned.
 */
using System;
using System.IO;

namespace PriraTor.Integrations.Extensions
{
    internal static class FileInfoExtensions
    {
        public static DateTime GetModifiedTime(this FileInfo file_info)
        {
            return file_info.CreationTime > file_info.LastWriteTime ? file_info.CreationTime : file_info.LastWriteTime;
        }
    }
}
