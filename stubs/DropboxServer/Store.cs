/*
 * Keeps one account's files, folders and tokens in store.json, with each file's bytes under
 * content/ in a file named by its id without the "id:" prefix. Paths go through Resolve, which
 * also follows "id:" forms, and are then matched ignoring case. Each call that changes entries or
 * tokens writes the whole state back through Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DropboxServer
{
    /// <summary>
    /// The one account's Dropbox: files and folders by path (matched ignoring case) with their ids, and the tokens issued,
    /// kept in store.json of the data folder; a file's content is the file named by its id in content/.
    /// </summary>
    sealed class Store
    {
        public const string AccountId = "dbid:AAStandInAccount";
        public const string Uid = "1";
        const int TokenLifetimeSeconds = 14400;

        sealed class Entry
        {
            public string Id { get; set; }
            public string Path { get; set; }
            public bool Folder { get; set; }
            public long Size { get; set; }
            public string Rev { get; set; }
            public DateTime Modified { get; set; }
        }

        sealed class State
        {
            public List<Entry> Entries { get; set; } = new();
            public Dictionary<string, DateTime> AccessTokens { get; set; } = new();
            public List<string> RefreshTokens { get; set; } = new();
        }

        readonly string _file;
        readonly string _content;
        readonly State _state;

        public Store(string folder)
        {
            _file = Path.Combine(folder, "store.json");
            _content = Path.Combine(folder, "content");
            Directory.CreateDirectory(_content);
            _state = File.Exists(_file) ? JsonSerializer.Deserialize<State>(File.ReadAllText(_file)) : new State();
        }

        void Save() => File.WriteAllText(_file, JsonSerializer.Serialize(_state));

        public JsonObject IssueToken(bool with_refresh_token)
        {
            var token = NewToken(with_refresh_token ? NewSecret() : null);
            Save();
            return token;
        }

        public JsonObject Refresh(string refresh_token)
        {
            if (refresh_token == null || !_state.RefreshTokens.Contains(refresh_token))
            {
                throw ApiError.OAuth("invalid_grant", "refresh token is invalid or revoked");
            }
            var token = NewToken(null);
            Save();
            return token;
        }

        JsonObject NewToken(string refresh_token)
        {
            string access_token = NewSecret();
            _state.AccessTokens[access_token] = DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds);
            var token = new JsonObject
            {
                ["access_token"] = access_token, ["token_type"] = "bearer", ["expires_in"] = TokenLifetimeSeconds,
                ["scope"] = "files.metadata.read files.content.read files.content.write", ["uid"] = Uid, ["account_id"] = AccountId
            };
            if (refresh_token != null)
            {
                _state.RefreshTokens.Add(refresh_token);
                token["refresh_token"] = refresh_token;
            }
            return token;
        }

        static string NewSecret() => "sl." + Convert.ToBase64String(RandomNumberGenerator.GetBytes(30)).Replace('+', '-').Replace('/', '_');

        public void CheckAccessToken(string authorization)
        {
            const string Bearer = "Bearer ";
            string token = authorization != null && authorization.StartsWith(Bearer, StringComparison.OrdinalIgnoreCase) ? authorization.Substring(Bearer.Length) : null;
            if (token == null || !_state.AccessTokens.TryGetValue(token, out var expires))
            {
                throw ApiError.Auth("invalid_access_token");
            }
            if (expires < DateTime.UtcNow)
            {
                throw ApiError.Auth("expired_access_token");
            }
        }

        /// <summary>The path an argument names ("" is the root): "/a/b", "id:x" or "id:x/b" (relative to the item x).</summary>
        string Resolve(string path, string error)
        {
            path ??= "";
            if (path.StartsWith("id:"))
            {
                int slash = path.IndexOf('/');
                var entry = _state.Entries.FirstOrDefault(e => e.Id == (slash < 0 ? path : path.Substring(0, slash))) ?? throw ApiError.Route(error + "/not_found");
                return entry.Path + (slash < 0 ? "" : path.Substring(slash).TrimEnd('/'));
            }
            if (path != "" && !path.StartsWith('/') || path == "/")
            {
                throw ApiError.BadInput(400, $"path: '{path}' did not match pattern '(/(.|[\\r\\n])*)?|id:.*'");
            }
            return path.TrimEnd('/');
        }

        Entry Find(string path) => _state.Entries.FirstOrDefault(e => string.Equals(e.Path, path, StringComparison.OrdinalIgnoreCase));

        Entry Existing(string path, string error) => Find(Resolve(path, error)) ?? throw ApiError.Route(error + "/not_found");

        static bool IsUnder(Entry entry, string folder) => entry.Path.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase);

        static JsonObject Metadata(Entry entry)
        {
            var metadata = new JsonObject
            {
                [".tag"] = entry.Folder ? "folder" : "file", ["name"] = entry.Path.Substring(entry.Path.LastIndexOf('/') + 1), ["id"] = entry.Id,
                ["path_lower"] = entry.Path.ToLowerInvariant(), ["path_display"] = entry.Path
            };
            // File metadata here has no content_hash, and client_modified is always the upload
            // time, whereas Dropbox returns a content_hash for each file and keeps the
            // client_modified the uploader sends.
            if (!entry.Folder)
            {
                metadata["client_modified"] = entry.Modified.ToString("yyyy-MM-ddTHH:mm:ssZ");
                metadata["server_modified"] = entry.Modified.ToString("yyyy-MM-ddTHH:mm:ssZ");
                metadata["rev"] = entry.Rev;
                metadata["size"] = entry.Size;
            }
            return metadata;
        }

        public JsonObject GetMetadata(string path)
        {
            if (Resolve(path, "path") == "")
            {
                throw ApiError.BadInput(400, "Error in call to API function \"files/get_metadata\": request body: path: The root folder is unsupported.");
            }
            return Metadata(Existing(path, "path"));
        }

        /// <summary>A folder's entries from offset on, a page of limit at most; the cursor goes on from there.</summary>
        public JsonObject ListFolder(string path, int offset, int? limit)
        {
            string folder = Resolve(path, "path");
            if (folder != "" && Find(folder)?.Folder != true)
            {
                throw ApiError.Route(Find(folder) == null ? "path/not_found" : "path/not_folder");
            }
            var entries = _state.Entries.Where(e => IsUnder(e, folder) && e.Path.LastIndexOf('/') == folder.Length)
                .OrderBy(e => e.Path, StringComparer.OrdinalIgnoreCase).ToList();
            int count = Math.Max(0, Math.Min(limit ?? 2000, entries.Count - offset));
            // The cursor holds only the folder, the next offset and the limit.
            // list_folder/continue therefore lists the folder again by position in this stub,
            // whereas Dropbox's cursor, once has_more is false, reports the changes made since it
            // was issued.
            string cursor = Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join("\n", folder, offset + count, limit)));
            return new JsonObject
            {
                ["entries"] = new JsonArray(entries.Skip(offset).Take(count).Select(e => (JsonNode)Metadata(e)).ToArray()),
                ["cursor"] = cursor, ["has_more"] = offset + count < entries.Count
            };
        }

        public JsonObject ListFolderContinue(string cursor)
        {
            string[] parts;
            try
            {
                parts = Encoding.UTF8.GetString(Convert.FromBase64String(cursor ?? "")).Split('\n');
            }
            catch (FormatException)
            {
                throw ApiError.BadInput(400, "Invalid cursor");
            }
            return ListFolder(parts[0], int.Parse(parts[1]), parts[2] == "" ? null : int.Parse(parts[2]));
        }

        /// <summary>Files and folders below path whose names hold every word of the query, ignoring case.</summary>
        public JsonObject Search(string query, string path, int max_results)
        {
            string folder = Resolve(path, "path");
            var words = (query ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var matches = _state.Entries
                .Where(e => IsUnder(e, folder) && words.All(w => e.Path.Substring(e.Path.LastIndexOf('/') + 1).Contains(w, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(e => e.Path, StringComparer.OrdinalIgnoreCase).Take(max_results)
                .Select(e => (JsonNode)new JsonObject
                {
                    ["match_type"] = new JsonObject { [".tag"] = "filename" },
                    ["metadata"] = new JsonObject { [".tag"] = "metadata", ["metadata"] = Metadata(e) }
                });
            // has_more is always false here, even when max_results cut the matches off, and only
            // names are matched; Dropbox reports further matches through has_more and can also
            // match file content.
            return new JsonObject { ["matches"] = new JsonArray(matches.ToArray()), ["has_more"] = false };
        }

        /// <summary>The path itself when free, else with autorename the first free "name (n).ext", else a conflict.</summary>
        string FreePath(string path, bool autorename, string error)
        {
            var taken = Find(path);
            if (taken == null)
            {
                return path;
            }
            if (!autorename)
            {
                throw ApiError.Route(error + "/conflict/" + (taken.Folder ? "folder" : "file"));
            }
            string name = Path.GetFileNameWithoutExtension(path), extension = Path.GetExtension(path), parent = path.Substring(0, path.LastIndexOf('/'));
            for (int n = 1; ; n++)
            {
                string candidate = $"{parent}/{name} ({n}){extension}";
                if (Find(candidate) == null)
                {
                    return candidate;
                }
            }
        }

        /// <summary>Makes the folders of the path that don't exist yet, as an upload or a new folder does.</summary>
        void MakeParents(string path, string error)
        {
            for (int slash = path.IndexOf('/', 1); slash > 0; slash = path.IndexOf('/', slash + 1))
            {
                var parent = Find(path.Substring(0, slash));
                if (parent == null)
                {
                    _state.Entries.Add(new Entry { Id = NewId(), Path = path.Substring(0, slash), Folder = true });
                }
                else if (!parent.Folder)
                {
                    throw ApiError.Route(error + "/conflict/file_ancestor");
                }
            }
        }

        static string NewId() => "id:" + Convert.ToBase64String(RandomNumberGenerator.GetBytes(12)).Replace('+', '-').Replace('/', '_');

        public JsonObject CreateFolder(string path)
        {
            string target = Resolve(path, "path");
            if (target == "")
            {
                throw ApiError.Route("path/conflict/folder");
            }
            target = FreePath(target, false, "path");
            MakeParents(target, "path");
            var entry = new Entry { Id = NewId(), Path = target, Folder = true };
            _state.Entries.Add(entry);
            Save();
            return Metadata(entry);
        }

        /// <summary>A new file (mode "add"): a taken path is a conflict, or with autorename gets a free name.</summary>
        public JsonObject Upload(string path, bool autorename, Stream body)
        {
            string target = Resolve(path, "path");
            if (target == "")
            {
                throw ApiError.Route("path/conflict/folder");
            }
            // Only add-mode conflict handling exists here; Dropbox also offers overwrite and
            // update modes, which replace the file at a taken path.
            target = FreePath(target, autorename, "path");
            MakeParents(target, "path");
            var entry = new Entry { Id = NewId(), Path = target };
            _state.Entries.Add(entry);
            string content = Path.Combine(_content, FileName(entry.Id));
            using (var file = File.Create(content))
            {
                body.CopyTo(file);
            }
            entry.Size = new FileInfo(content).Length;
            entry.Rev = Convert.ToHexString(RandomNumberGenerator.GetBytes(9)).ToLowerInvariant();
            entry.Modified = DateTime.UtcNow;
            Save();
            return Metadata(entry);
        }

        static string FileName(string id) => id.Substring(3);

        public (JsonObject Metadata, byte[] Content) Download(string path)
        {
            var entry = Existing(path, "path");
            if (entry.Folder)
            {
                throw ApiError.Route("path/not_file");
            }
            return (Metadata(entry), File.ReadAllBytes(Path.Combine(_content, FileName(entry.Id))));
        }

        /// <summary>Deletes the file, or the folder with all below it.</summary>
        public JsonObject Delete(string path)
        {
            var entry = Existing(path, "path_lookup");
            foreach (var gone in _state.Entries.Where(e => e == entry || IsUnder(e, entry.Path)).ToList())
            {
                _state.Entries.Remove(gone);
                File.Delete(Path.Combine(_content, FileName(gone.Id)));
            }
            Save();
            return Metadata(entry);
        }

        /// <summary>Moves (or renames) the file, or the folder with all below it; ids stay.</summary>
        public JsonObject Move(string from_path, string to_path)
        {
            var entry = Existing(from_path, "from_lookup");
            string target = Resolve(to_path, "to");
            if (target == "" || target.StartsWith(entry.Path + "/", StringComparison.OrdinalIgnoreCase))
            {
                throw ApiError.Route("to/cant_move_folder_into_itself");
            }
            if (!string.Equals(target, entry.Path, StringComparison.OrdinalIgnoreCase))
            {
                target = FreePath(target, false, "to");
            }
            MakeParents(target, "to");
            string old_path = entry.Path;
            foreach (var moved in _state.Entries.Where(e => e == entry || IsUnder(e, old_path)))
            {
                moved.Path = target + moved.Path.Substring(old_path.Length);
            }
            Save();
            return Metadata(entry);
        }
    }
}
