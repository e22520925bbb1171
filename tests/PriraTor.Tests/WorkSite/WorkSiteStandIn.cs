namespace PriraTor.Tests.WorkSite
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Xml.Linq;

    /// <summary>
    /// A WorkSite server of the IManage stand-in (stubs/IManage): a copy of its sample server folder (user scanner, password
    /// scan, database WORK with classes, custom attributes 1001 / 1001-01 and the workspace 1001-01), which the connector's
    /// Server setting names. Both the test process and the ConnectorHost read and write it.
    /// </summary>
    public sealed class WorkSiteStandIn : IDisposable
    {
        public static readonly byte[] Pdf = System.Text.Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");

        public WorkSiteStandIn()
        {
            Server = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "worksite-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(Checkout, "stubs", "IManage", "sample", "server.xml"), Path.Combine(Server, "server.xml"));
        }

        public static string Checkout => Root();

        private static string Root([CallerFilePath] string source = null)
        {
            var root = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            return root.FullName;
        }

        /// <summary>The server folder: the connection's Server setting.</summary>
        public string Server { get; }

        /// <summary>The test PDF as a file named name.</summary>
        public string Scan(string name)
        {
            var path = Path.Combine(Server, name);
            File.WriteAllBytes(path, Pdf);
            return path;
        }

        /// <summary>The profile of the document of that number in the database.</summary>
        public XElement Document(string database, int number) =>
            XDocument.Load(Path.Combine(Server, "server.xml")).Root.Elements("database").Single(d => (string)d.Attribute("name") == database)
                .Elements("document").Single(d => (int)d.Attribute("number") == number);

        /// <summary>A profile value of a document (by imProfileAttributeID number).</summary>
        public static string Profile(XElement document, int attribute) => (string)document.Elements("attr").SingleOrDefault(a => (int)a.Attribute("id") == attribute);

        public byte[] Content(string database, int number, int version) => File.ReadAllBytes(Path.Combine(Server, database, $"{number}_{version}"));

        public void Dispose()
        {
            Directory.Delete(Server, true);
        }
    }
}
