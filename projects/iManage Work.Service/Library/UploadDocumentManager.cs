using System.IO;
using System.Linq;
using PriraTor.Connectors.iManageWork.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.iManageWork.Common;
using PriraTor.Connectors.weldaVoWork.Library;

namespace PriraTor.Connectors.iManageWork.Library;

/// <summary>
/// The file of an upload and what its profile takes from it.
/// </summary>
public static class UploadDocumentManager
{
    /// <summary>
    /// The document file opened for reading, with its extension (no dot), length and MIME type.
    /// </summary>
    public static RestFile GetUploadFile(IContextBase context, string document_path)
    {
        context.LogDebugMessage(Sdk.Core.LogLevel.Debug, "Opening upload file: " + document_path);
        var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read);
        var extension = Path.GetExtension(document_path);
        return new RestFile
        {
            Path = document_path,
            Extension = extension.TrimStart('.'),
            Length = (int)stream.Length,
            Stream = stream,
            MimeType = MimeUtil.GetMimeTypeFromExtension(extension)
        };
    }

    /// <summary>
    /// The profile's extension and size from the file; a new document without a name takes the file's name.
    /// </summary>
    public static void SetUploadSettingsProfileFile(UploadDocument upload_document, RestFile file, bool new_document)
    {
        var profile = upload_document.DocumentProfile;
        profile.Extension = file.Extension;
        profile.Size = file.Length;
        if (new_document && string.IsNullOrEmpty(profile.Name))
            profile.Name = Path.GetFileNameWithoutExtension(file.Path);
    }

    public static bool IsInheritMetadataSet(DocumentProfileInheritFlags flags)
    {
        return flags.Author || flags.Class || flags.Operator || flags.SubClass || flags.Customs.Any(x => x);
    }
}
