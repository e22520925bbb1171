using System.Collections.Generic;
using System.IO;

namespace PriraTor.Connectors.Sdk.Service.Actions.Download;

/// <summary>Result of IDownload.GetContentStreamAsync; the host reads and disposes ContentStream.</summary>
public class GetContentStreamResult : ActionResult
{
    public GetContentStreamResult()
    {
    }

    public GetContentStreamResult(StatusCodes status, string error) : base(status, error)
    {
    }

    public GetContentStreamResult(StatusCodes status, IEnumerable<string> errors) : base(status, errors)
    {
    }

    /// <summary>Older form: the file name is Name (else the "FileName" property) and the content is the file at Path, when given.</summary>
    public GetContentStreamResult(StatusCodes status, DocumentProperties properties) : base(status)
    {
        if (properties == null)
            return;
        FileName = properties.Name ?? (properties.Properties.TryGetValue("FileName", out var file_name) ? file_name : null);
        if (!string.IsNullOrEmpty(properties.Path))
        {
            ContentStream = File.OpenRead(properties.Path);
            ContentLength = ContentStream.Length;
        }
    }

    public string FileName { get; set; }

    public long ContentLength { get; set; }

    public Stream ContentStream { get; set; }
}
