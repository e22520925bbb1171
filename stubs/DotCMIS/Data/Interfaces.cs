// Stands in for DotCMIS.Data (not served): a content stream, the repository's information and a property definition.
using System.IO;
using DotCMIS.Enums;

namespace DotCMIS.Data
{
    public interface IContentStream
    {
        string FileName { get; set; }
        string MimeType { get; set; }
        long? Length { get; set; }
        Stream Stream { get; set; }
    }

    public interface IRepositoryInfo
    {
        string Id { get; }
        string RootFolderId { get; }
    }

    public interface IPropertyDefinition
    {
        string Id { get; }
        PropertyType PropertyType { get; }
    }
}
