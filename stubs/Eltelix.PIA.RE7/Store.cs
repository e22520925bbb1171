// Stands in for a Raiser's Edge 7 database: one XML file a database number names, database<N>.xml in the folder the
// RE7_DATA environment variable gives (else the working folder). The root holds <user id name password/> rows and one
// element a record (its table's name: Fund, Appeal, Package, Batch, ...), each field an attribute f<number>, child
// collections as nested elements. Every change is written at once; another process's change is read before a call.
using System;
using System.IO;
using System.Xml.Linq;

namespace BBREAPI7
{
    internal sealed class Store
    {
        private readonly string _file;
        private XDocument _document;
        private DateTime _read;

        private Store(string file) { _file = file; }

        /// <summary>The store of that database number, or null when there is none.</summary>
        public static Store Open(int database_number)
        {
            var file = Path.Combine(Environment.GetEnvironmentVariable("RE7_DATA") ?? ".", $"database{database_number}.xml");
            return File.Exists(file) ? new Store(file) : null;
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
    }
}
