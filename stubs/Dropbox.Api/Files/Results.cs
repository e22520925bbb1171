// Stands in for the route arguments and results of Dropbox.Api.Files in the Dropbox .NET SDK that the Dropbox
// connector uses.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Dropbox.Api.Files
{
    /// <summary>
    /// These results are built from the API's JSON, not through the SDK's public constructors.
    /// Unlike the SDK, SearchV2Result has no HasMore or Cursor, SearchOptions takes only a path and
    /// a result cap, and MetadataV2 has only the Metadata kind.
    /// </summary>
    public sealed class ListFolderResult
    {
        internal ListFolderResult(JObject json)
        {
            Entries = json["entries"].Select(entry => Metadata.FromJson((JObject)entry)).ToList();
            Cursor = (string)json["cursor"];
            HasMore = (bool)json["has_more"];
        }

        public IList<Metadata> Entries { get; }

        public string Cursor { get; }

        public bool HasMore { get; }
    }

    public sealed class SearchOptions
    {
        /// <summary>path: the folder searched (null: everywhere).</summary>
        public SearchOptions(string path = null, ulong maxResults = 100)
        {
            Path = path;
            MaxResults = maxResults;
        }

        public string Path { get; }

        public ulong MaxResults { get; }
    }

    public sealed class SearchV2Result
    {
        internal SearchV2Result(IList<SearchMatchV2> matches)
        {
            Matches = matches;
        }

        public IList<SearchMatchV2> Matches { get; }
    }

    public sealed class SearchMatchV2
    {
        internal SearchMatchV2(MetadataV2 metadata)
        {
            Metadata = metadata;
        }

        public MetadataV2 Metadata { get; }
    }

    /// <summary>A search match's metadata; the Metadata kind holds a file's or folder's.</summary>
    public abstract class MetadataV2
    {
        public Metadata AsMetadata => this as Metadata;

        public sealed class Metadata : MetadataV2
        {
            public Metadata(Files.Metadata value)
            {
                Value = value;
            }

            public Files.Metadata Value { get; }
        }
    }

    public sealed class CreateFolderResult
    {
        internal CreateFolderResult(FolderMetadata metadata)
        {
            Metadata = metadata;
        }

        public FolderMetadata Metadata { get; }
    }

    public sealed class DeleteResult
    {
        internal DeleteResult(Metadata metadata)
        {
            Metadata = metadata;
        }

        public Metadata Metadata { get; }
    }

    public sealed class RelocationResult
    {
        internal RelocationResult(Metadata metadata)
        {
            Metadata = metadata;
        }

        public Metadata Metadata { get; }
    }
}
