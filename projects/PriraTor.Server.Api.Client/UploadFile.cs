using System.IO;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// A file part of an upload: its name on the server and the stream its content is read from (the caller disposes it).
/// </summary>
public class UploadFile
{
    public UploadFile(string file_name, Stream stream)
    {
        FileName = file_name;
        Stream = stream;
    }

    public string FileName { get; }

    public Stream Stream { get; }
}
