// Stands in for a WorkSite server's data: one folder per server (the name a session is added with is the folder's
// path), holding server.xml (users, and per database its classes, custom attributes, folders, workspaces and document
// profiles) and the documents' content as <database>/<number>_<version>. Every process that opens the server reads the
// same folder; a change is written at once, and a change another process wrote is read before the next call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace IManage
{
    internal sealed class Store
    {
        private static readonly Dictionary<string, Store> Opened = new Dictionary<string, Store>();
        private readonly string _file;
        private XDocument _document;
        private DateTime _read;

        private Store(string folder)
        {
            Folder = folder;
            _file = Path.Combine(folder, "server.xml");
        }

        public string Folder { get; }

        /// <summary>The store of the server at that folder, or null when there is none.</summary>
        public static Store Open(string folder)
        {
            folder = Path.GetFullPath(folder);
            lock (Opened)
            {
                if (!Opened.TryGetValue(folder, out var store) && File.Exists(Path.Combine(folder, "server.xml")))
                    Opened[folder] = store = new Store(folder);
                return store;
            }
        }

        public XElement Root
        {
            get
            {
                lock (this)
                {
                    var written = File.GetLastWriteTimeUtc(_file);
                    if (_document == null || written != _read)
                    {
                        _document = XDocument.Load(_file);
                        _read = written;
                    }
                    return _document.Root;
                }
            }
        }

        public void Save()
        {
            lock (this)
            {
                _document.Save(_file);
                _read = File.GetLastWriteTimeUtc(_file);
            }
        }

        public string ContentPath(string database, int number, int version) =>
            Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, database)).FullName, $"{number}_{version}");

        /// <summary>WorkSite's pattern match: * any text, ? one character, case ignored.</summary>
        public static bool Like(string value, string pattern) =>
            pattern == null || Regex.IsMatch(value ?? "", "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static string Text(XElement element, string name) => (string)element.Attribute(name) ?? "";

        public static IEnumerable<XElement> Named(IEnumerable<XElement> elements, string name) =>
            elements.Where(x => string.Equals(Text(x, "name"), name, StringComparison.OrdinalIgnoreCase));
    }
}
