// Stand-in for the Alfresco repository behind the CMIS services: one repository whose folder tree is a folder on
// disk. Sub-folders are CMIS folders and files are the latest versions of documents; the server's own records sit
// in <folder>/.cmis: meta.json (versions, properties, aspects, check-outs), versions/<path>/<label> (older
// contents) and pwc/<path> (private working copies). A file without a record is version 1.0 with no properties.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml;

namespace CmisServer
{
    class Repository
    {
        public const string Id = "main";
        public const string Name = "Main Repository";
        /// <summary>
        /// Object ids here are built from paths (folder:/path, doc:/path;label, doc:/path;pwc), so
        /// renaming a file on disk gives it a new id, where Alfresco's ids are node references that
        /// keep their id across a rename.
        /// </summary>
        public const string RootId = "folder:/";

        /// <summary>The aspects the repository knows, each with its property definitions (the content model).</summary>
        public static readonly Aspect[] Aspects =
        {
            new Aspect("P:cm:titled", "Titled", new Definition("cm:title", "Title", "string"), new Definition("cm:description", "Description", "string")),
            new Aspect("P:cm:author", "Author", new Definition("cm:author", "Author", "string")),
            new Aspect("P:cm:countable", "Countable", new Definition("cm:hits", "Hits", "integer"), new Definition("cm:counter", "Counter", "integer")),
            new Aspect("P:cm:effectivity", "Effectivity", new Definition("cm:from", "Effective From", "datetime"), new Definition("cm:to", "Effective To", "datetime")),
            new Aspect("P:cm:geographic", "Geographic", new Definition("cm:latitude", "Latitude", "decimal"), new Definition("cm:longitude", "Longitude", "decimal")),
            new Aspect("P:cm:versionable", "Versionable", new Definition("cm:versionLabel", "Version Label", "string", true),
                new Definition("cm:initialVersion", "Initial Version", "boolean"), new Definition("cm:autoVersion", "Auto Version", "boolean")),
            new Aspect("P:sys:localized", "Translation", new Definition("sys:locale", "Locale", "string")),
        };

        public record Definition(string Id, string Title, string Type, bool ReadOnly = false);

        /// <summary>
        /// The content model is only the aspects listed above, with no types of its own, where
        /// Alfresco's has many more aspects and types; any other aspect or property is refused as a
        /// constraint.
        /// </summary>
        public record Aspect(string Id, string Title, params Definition[] Properties);

        public class Document
        {
            public List<Version> Versions { get; set; } = new List<Version>();
            public string CheckedOutBy { get; set; }
        }

        public class Version
        {
            public string Label { get; set; }
            public string MimeType { get; set; }
            public string Comment { get; set; }
            public List<string> Aspects { get; set; } = new List<string>();
            public Dictionary<string, Property> Properties { get; set; } = new Dictionary<string, Property>();
        }

        public class Property
        {
            public string Type { get; set; }
            public string[] Values { get; set; }
        }

        /// <summary>A folder, a document version or a private working copy, as the services show it.</summary>
        public class Entry
        {
            public string Id;
            public string Path;
            public bool IsFolder;
            public Document Document;
            public Version Version;
            public bool IsWorkingCopy;

            public string Name => IsWorkingCopy
                ? System.IO.Path.GetFileNameWithoutExtension(Path) + " (Working Copy)" + System.IO.Path.GetExtension(Path)
                : Path == "" ? "Company Home" : System.IO.Path.GetFileName(Path);

            public string ParentId => Path == "" ? null : "folder:/" + (System.IO.Path.GetDirectoryName(Path) ?? "").Replace('\\', '/');

            public bool IsLatest => Version == Document?.Versions.Last();
        }

        readonly string _root;
        readonly string _records;
        readonly Dictionary<string, Document> _documents;

        public Repository(string root)
        {
            _root = root;
            Directory.CreateDirectory(root);
            _records = System.IO.Path.Combine(root, ".cmis");
            string meta = System.IO.Path.Combine(_records, "meta.json");
            _documents = File.Exists(meta)
                ? JsonSerializer.Deserialize<Dictionary<string, Document>>(File.ReadAllText(meta))
                : new Dictionary<string, Document>();
        }

        public Entry Get(string id)
        {
            if (id != null && id.StartsWith("folder:/") && Directory.Exists(Disk(id[8..])))
            {
                return new Entry { Id = "folder:/" + id[8..], Path = id[8..], IsFolder = true };
            }
            if (id != null && id.StartsWith("doc:/"))
            {
                string[] parts = id[5..].Split(';');
                var document = File.Exists(Disk(parts[0])) ? Record(parts[0]) : null;
                if (parts.Length == 1 && document != null)
                {
                    return Latest(parts[0]);
                }
                if (parts.Length == 2 && parts[1] == "pwc" && document?.CheckedOutBy != null)
                {
                    return new Entry { Id = id, Path = parts[0], Document = document, Version = document.Versions.Last(), IsWorkingCopy = true };
                }
                var version = document?.Versions.FirstOrDefault(v => v.Label == parts[1]);
                if (version != null)
                {
                    return new Entry { Id = id, Path = parts[0], Document = document, Version = version };
                }
            }
            throw new CmisFault("objectNotFound", $"Object not found: {id}");
        }

        /// <summary>Sub-folders, then documents (each followed by its working copy when checked out), by name.</summary>
        public List<Entry> Children(string folderId)
        {
            var folder = Get(folderId);
            if (!folder.IsFolder)
            {
                throw new CmisFault("invalidArgument", $"Not a folder: {folderId}");
            }
            var dir = new DirectoryInfo(Disk(folder.Path));
            string Child(FileSystemInfo info) => (folder.Path == "" ? "" : folder.Path + "/") + info.Name;
            var children = dir.GetDirectories().Where(d => !d.Name.StartsWith(".")).OrderBy(d => d.Name, StringComparer.Ordinal)
                .Select(d => Get("folder:/" + Child(d))).ToList();
            foreach (var file in dir.GetFiles().Where(f => !f.Name.StartsWith(".")).OrderBy(f => f.Name, StringComparer.Ordinal))
            {
                var latest = Latest(Child(file));
                children.Add(latest);
                if (latest.Document.CheckedOutBy != null)
                {
                    children.Add(Get("doc:/" + latest.Path + ";pwc"));
                }
            }
            return children;
        }

        public byte[] Content(Entry entry)
        {
            if (entry.IsFolder)
            {
                throw new CmisFault("constraint", $"A folder has no content: {entry.Id}");
            }
            string file = entry.IsWorkingCopy ? System.IO.Path.Combine(_records, "pwc", entry.Path)
                : entry.IsLatest ? Disk(entry.Path) : System.IO.Path.Combine(_records, "versions", entry.Path, entry.Version.Label);
            return File.ReadAllBytes(file);
        }

        /// <summary>Stores a new document in the folder as version 1.0 (0.1 when minor) and answers its id.</summary>
        public string CreateDocument(string folderId, string name, IEnumerable<string> aspects, Dictionary<string, Property> properties, byte[] content, string mimeType, bool major)
        {
            var folder = Get(folderId);
            if (!folder.IsFolder)
            {
                throw new CmisFault("invalidArgument", $"Not a folder: {folderId}");
            }
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(new[] { '/', '\\', ';' }) >= 0 || name.StartsWith("."))
            {
                throw new CmisFault("invalidArgument", $"Invalid name: '{name}'");
            }
            string path = (folder.Path == "" ? "" : folder.Path + "/") + name;
            if (File.Exists(Disk(path)) || Directory.Exists(Disk(path)))
            {
                throw new CmisFault("contentAlreadyExists", $"An object named '{name}' already exists in {folderId}");
            }
            var version = new Version { Label = major ? "1.0" : "0.1", MimeType = mimeType ?? MimeType(name) };
            foreach (string aspect in aspects)
            {
                AddAspect(version, aspect);
            }
            Apply(version, properties);
            File.WriteAllBytes(Disk(path), content ?? new byte[0]);
            _documents[path] = new Document { Versions = { version } };
            Save();
            return $"doc:/{path};{version.Label}";
        }

        /// <summary>Copies the latest version's content to a private working copy and answers the copy's id.</summary>
        public string CheckOut(string id, string user)
        {
            var entry = Get(id);
            if (entry.IsFolder || entry.IsWorkingCopy || !entry.IsLatest)
            {
                throw new CmisFault("versioning", $"Only the latest version of a document can be checked out: {id}");
            }
            if (entry.Document.CheckedOutBy != null)
            {
                throw new CmisFault("versioning", $"The document is already checked out by {entry.Document.CheckedOutBy}");
            }
            string pwc = System.IO.Path.Combine(_records, "pwc", entry.Path);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(pwc));
            File.Copy(Disk(entry.Path), pwc, true);
            entry.Document.CheckedOutBy = user;
            Save();
            return $"doc:/{entry.Path};pwc";
        }

        /// <summary>
        /// Makes a new version from a private working copy, or straight from the latest version of a document
        /// that is not checked out, with the given content (the copy's or the latest otherwise); answers its id.
        /// </summary>
        public string CheckIn(string id, bool major, Dictionary<string, Property> properties, byte[] content, string mimeType, string comment)
        {
            var entry = Get(id);
            // Unlike CMIS checkIn, which takes only a private working copy, this also accepts the
            // latest version of a document that no one has checked out.
            if (entry.IsFolder || !(entry.IsWorkingCopy || entry.IsLatest && entry.Document.CheckedOutBy == null))
            {
                throw new CmisFault("versioning", $"Not a private working copy: {id}");
            }
            string pwc = System.IO.Path.Combine(_records, "pwc", entry.Path);
            var latest = entry.Document.Versions.Last();
            string[] number = latest.Label.Split('.');
            var version = new Version
            {
                Label = major ? $"{int.Parse(number[0]) + 1}.0" : $"{number[0]}.{int.Parse(number[1]) + 1}",
                MimeType = mimeType ?? latest.MimeType,
                Comment = comment,
                Aspects = latest.Aspects.ToList(),
                Properties = new Dictionary<string, Property>(latest.Properties),
            };
            Apply(version, properties);
            content ??= entry.IsWorkingCopy ? File.ReadAllBytes(pwc) : Content(entry);
            string old = System.IO.Path.Combine(_records, "versions", entry.Path, latest.Label);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(old));
            File.Copy(Disk(entry.Path), old, true);
            File.WriteAllBytes(Disk(entry.Path), content);
            if (entry.IsWorkingCopy)
            {
                File.Delete(pwc);
            }
            entry.Document.Versions.Add(version);
            entry.Document.CheckedOutBy = null;
            Save();
            return $"doc:/{entry.Path};{version.Label}";
        }

        static void AddAspect(Version version, string aspect)
        {
            if (!Aspects.Any(a => a.Id == aspect))
            {
                throw new CmisFault("constraint", $"Unknown aspect: {aspect}");
            }
            if (!version.Aspects.Contains(aspect))
            {
                version.Aspects.Add(aspect);
            }
        }

        /// <summary>Sets (no value: removes) aspect properties, applying the aspect that defines each.</summary>
        static void Apply(Version version, Dictionary<string, Property> properties)
        {
            foreach (var (id, property) in properties ?? new Dictionary<string, Property>())
            {
                var aspect = Aspects.FirstOrDefault(a => a.Properties.Any(p => p.Id == id))
                    ?? throw new CmisFault("constraint", $"Property {id} is not defined by the type or its aspects");
                var definition = aspect.Properties.Single(p => p.Id == id);
                if (definition.ReadOnly || definition.Type != property.Type)
                {
                    throw new CmisFault("constraint", $"Property {id} is {(definition.ReadOnly ? "read-only" : "of type " + definition.Type)}");
                }
                foreach (string value in property.Values ?? new string[0])
                {
                    Check(definition, value);
                }
                AddAspect(version, aspect.Id);
                if (property.Values == null || property.Values.Length == 0)
                {
                    version.Properties.Remove(id);
                }
                else
                {
                    version.Properties[id] = property;
                }
            }
        }

        static void Check(Definition definition, string value)
        {
            try
            {
                switch (definition.Type)
                {
                    case "integer": XmlConvert.ToInt64(value); break;
                    case "decimal": XmlConvert.ToDecimal(value); break;
                    case "boolean": XmlConvert.ToBoolean(value); break;
                    case "datetime": XmlConvert.ToDateTimeOffset(value); break;
                }
            }
            catch (FormatException)
            {
                throw new CmisFault("invalidArgument", $"'{value}' is not a valid {definition.Type} for {definition.Id}");
            }
        }

        Entry Latest(string path)
        {
            var document = Record(path);
            return new Entry { Id = $"doc:/{path};{document.Versions.Last().Label}", Path = path, Document = document, Version = document.Versions.Last() };
        }

        Document Record(string path)
        {
            if (!_documents.TryGetValue(path, out var document))
            {
                document = new Document { Versions = { new Version { Label = "1.0", MimeType = MimeType(path) } } };
                _documents[path] = document;
            }
            return document;
        }

        /// <summary>The file or folder on disk for a repository path; paths leading out of the repository are refused.</summary>
        string Disk(string path)
        {
            string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(_root, path));
            if (!(full + "/").StartsWith(_root.TrimEnd('/') + "/") || path.Split('/').Any(s => s.StartsWith(".")))
            {
                throw new CmisFault("objectNotFound", $"Object not found: {path}");
            }
            return full;
        }

        void Save()
        {
            Directory.CreateDirectory(_records);
            File.WriteAllText(System.IO.Path.Combine(_records, "meta.json"), JsonSerializer.Serialize(_documents, new JsonSerializerOptions { WriteIndented = true }));
        }

        /// <summary>
        /// Only these extensions are mapped and every other name gets application/octet-stream,
        /// where Alfresco's mimetype service recognizes many more types.
        /// </summary>
        static string MimeType(string name) => System.IO.Path.GetExtension(name).ToLowerInvariant() switch
        {
            ".pdf" => "application/pdf",
            ".tif" or ".tiff" => "image/tiff",
            ".txt" => "text/plain",
            ".xml" => "text/xml",
            _ => "application/octet-stream",
        };
    }
}
