/*
 * Wraps one record element from the archive index. The constructor reads the record's index
 * attribute and path child once, into Index and DocumentPath. The string indexer and ContainsKey
 * look up other fields by child element name, and every other dictionary member throws
 * NotImplementedException. Documents lists the files in the record's folder that share the base
 * name of its path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PriraTor.Archiver
{
    internal class ArchiveRecord : IDictionary<string, string>
    {
        private XmlNode _node;

        public XmlNode Node
        {
            get { return _node; }
        }

        public int Index { get; set; }
        public string DocumentPath { get; set; }

        public bool IsValid
        {
            // The index must be positive, so 0 counts as invalid, just like the -1 left by a
            // failed parse.
            get { return Index > 0 && !string.IsNullOrEmpty(DocumentPath); }
        }

        public ArchiveRecord(XmlNode node)
        {
            _node = node;

            // A null node, a missing attribute or a non-numeric value all end in the catch with
            // -1.
            try
            {
                Index = int.Parse(node.Attributes["index"].Value);
            }
            catch (Exception)
            {
                Index = -1;
            }

            try
            {
                // node["path"] is the first child element named path. If there is none, it is
                // null, and the exception is caught, leaving "".
                DocumentPath = node["path"].InnerText;
            }
            catch (Exception)
            {
                DocumentPath = "";
            }
        }


        public IEnumerable<FileInfo> Documents(string archive_path)
        {
            // The path is read again from the node rather than taken from DocumentPath. For
            // example, "docs/a.pdf" lists <archive>\docs for "a.*", matching a.pdf and a.txt.
            // EnumerateFiles is lazy and throws DirectoryNotFoundException when the folder is
            // missing.
            string f_path = _node.SelectSingleNode("path").InnerText;
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(Path.Combine(archive_path, f_path)));
            return di.EnumerateFiles(Path.GetFileNameWithoutExtension(f_path) + ".*");
        }

        public string this[string key]
        {
            get
            {
                if (ContainsKey(key))
                {
                    // Keys are child element names, so field names use their underscore form, and
                    // the first matching element is read.
                    return _node[key].InnerText;
                }
                else throw new KeyNotFoundException();
            }
            set { throw new NotImplementedException(); }
        }

        #region Implementation of IDictionary

        public bool ContainsKey(string key)
        {
            // The catch turns any lookup exception, such as a null node, into false.
            try { return _node[key] != null; }
            catch (Exception) { return false; }
        }

        public void Add(string key, string value) { throw new NotImplementedException(); }

        public ICollection<string> Keys { get { throw new NotImplementedException(); } }

        public bool Remove(string key) { throw new NotImplementedException(); }

        public bool TryGetValue(string key, out string value) { throw new NotImplementedException(); }

        public ICollection<string> Values { get { throw new NotImplementedException(); } }

        #endregion

        #region Implementation of ICollection<KeyValuePair<string,string>>

        public void Add(KeyValuePair<string, string> item) { throw new NotImplementedException(); }

        public void Clear() { throw new NotImplementedException(); }

        public bool Contains(KeyValuePair<string, string> item) { throw new NotImplementedException(); }

        public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) { throw new NotImplementedException(); }

        public int Count { get { throw new NotImplementedException(); } }

        public bool IsReadOnly { get { throw new NotImplementedException(); } }

        public bool Remove(KeyValuePair<string, string> item) { throw new NotImplementedException(); }

        #endregion

        #region Implementation of IEnumerable

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { throw new NotImplementedException(); }

        IEnumerator IEnumerable.GetEnumerator() { throw new NotImplementedException(); }

        #endregion
    }
}
