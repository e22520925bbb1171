// Stands in for the metadata types of Dropbox.Api.Files in the Dropbox .NET SDK: a file or a folder as the API
// describes it (".tag" file or folder).
using System;
using Newtonsoft.Json.Linq;

namespace Dropbox.Api.Files
{
    public abstract class Metadata
    {
        protected Metadata(string name, string pathLower, string pathDisplay)
        {
            Name = name;
            PathLower = pathLower;
            PathDisplay = pathDisplay;
        }

        public string Name { get; }

        public string PathLower { get; }

        public string PathDisplay { get; }

        internal static Metadata FromJson(JObject json)
        {
            var name = (string)json["name"];
            var id = (string)json["id"];
            var lower = (string)json["path_lower"];
            var display = (string)json["path_display"];
            if ((string)json[".tag"] == "folder")
            {
                return new FolderMetadata(name, id, lower, display);
            }
            return new FileMetadata(name, id, (DateTime)json["client_modified"], (DateTime)json["server_modified"], (string)json["rev"], (ulong)json["size"], lower, display);
        }
    }

    public class FileMetadata : Metadata
    {
        /// <summary>The SDK's constructor; the times and revision are the server's to set.</summary>
        public FileMetadata(string name, string id, DateTime clientModified, DateTime serverModified, string rev, ulong size, string pathLower = null, string pathDisplay = null)
            : base(name, pathLower, pathDisplay)
        {
            Id = id;
            Size = size;
        }

        public string Id { get; }

        public ulong Size { get; }
    }

    public class FolderMetadata : Metadata
    {
        public FolderMetadata(string name, string id, string pathLower = null, string pathDisplay = null)
            : base(name, pathLower, pathDisplay)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
