using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Common;

/// <summary>File name and file helpers for downloads and imports.</summary>
public static class FileSystemUtil
{
    const int MAX_PATH = 260;

    /// <summary>
    /// The path when no such file exists, else the first free "name (n).ext", counting from version + 1.
    /// </summary>
    public static string GenerateVersionedFilePath(string file_path, int version = 0)
    {
        var folder = Path.GetDirectoryName(file_path) ?? "";
        var name = Path.GetFileNameWithoutExtension(file_path);
        var extension = Path.GetExtension(file_path);
        var result = file_path;
        while (File.Exists(result))
        {
            version++;
            result = Path.Combine(folder, $"{name} ({version}){extension}");
        }
        return result;
    }

    /// <summary>The path made absolute against base_folder (a rooted path stays as it is).</summary>
    public static string GetFullPath(string path, string base_folder)
    {
        return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(base_folder ?? "", path));
    }

    public static bool IsPathTooLong(string file_path)
    {
        return (file_path ?? "").Length >= MAX_PATH;
    }

    /// <summary>On Windows gives a long path the \\?\ prefix, so it can still be opened; elsewhere paths have no such limit.</summary>
    public static void ShortenLongFilePath(IContextBase context, ref string file_path)
    {
        if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || file_path.StartsWith(@"\\?\", StringComparison.Ordinal))
        {
            return;
        }
        var full_path = Path.GetFullPath(file_path);
        file_path = full_path.StartsWith(@"\\", StringComparison.Ordinal) ? @"\\?\UNC\" + full_path.Substring(2) : @"\\?\" + full_path;
        context.LogDebugMessage(LogLevel.Debug, "Long file path: '{0}'", file_path);
    }

    public static string RemoveInvalidNameCharacters(string name, IContextBase context, LogLevel log_level)
    {
        return ReplaceInvalidFilenameChars(name, "", context, log_level);
    }

    public static string ReplaceInvalidFilenameChars(string file_name, string replacement, IContextBase context, LogLevel log_level)
    {
        var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
        var result = string.Concat((file_name ?? "").Select(c => Array.IndexOf(invalid, c) >= 0 ? replacement : c.ToString()));
        if (result != file_name)
        {
            context.LogDebugMessage(log_level, "Replaced invalid file name characters: '{0}' -> '{1}'", file_name, result);
        }
        return result;
    }

    /// <summary>Deletes a file, logging instead of throwing when that fails.</summary>
    public static void SafeDeleteFile(string file_path, IContextBase logger)
    {
        try
        {
            if (File.Exists(file_path))
            {
                File.Delete(file_path);
            }
        }
        catch (Exception ex)
        {
            logger.LogDebugMessage(LogLevel.Warning, "Unable to delete file '{0}': {1}", file_path, ex.Message);
        }
    }

    /// <summary>
    /// Makes the file behind an open stream go away when the stream is closed: on Windows by marking the
    /// handle delete-on-close, elsewhere by unlinking the path now (the open stream still reads it).
    /// </summary>
    public static void SetStreamToBeDeletedOnClose(IContextBase context, FileStream stream)
    {
        context.LogDebugMessage(LogLevel.Debug, "Setting '{0}' to be deleted on close", stream.Name);
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            var info = new FILE_DISPOSITION_INFO { DeleteFile = true };
            if (!SetFileInformationByHandle(stream.SafeFileHandle, FILE_DISPOSITION_INFO_CLASS, ref info, (uint)Marshal.SizeOf(info)))
            {
                context.LogDebugMessage(LogLevel.Warning, "Unable to set '{0}' to be deleted on close: error {1}", stream.Name, Marshal.GetLastWin32Error());
            }
        }
        else
        {
            File.Delete(stream.Name);
        }
    }

    const int FILE_DISPOSITION_INFO_CLASS = 4;

    [StructLayout(LayoutKind.Sequential)]
    struct FILE_DISPOSITION_INFO
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool DeleteFile;
    }

    [DllImport("kernel32.dll", SetLastError = true)]
    static extern bool SetFileInformationByHandle(Microsoft.Win32.SafeHandles.SafeFileHandle handle, int info_class, ref FILE_DISPOSITION_INFO info, uint size);
}
