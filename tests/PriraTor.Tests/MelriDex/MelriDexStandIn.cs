namespace PriraTor.Tests.MelriDex
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The MelriDex web service stand-in (stubs/MelriDexWebService) on a free port, on a copy of its sample library
    /// (libraries Sales and Archive; \Sales\Invoices\March.pdf, id 100; types Invoice (12, property set INVOICE:
    /// AMOUNT required, SUPPLIER with options A01/B02) and Letter (13); user scanner/scan), and MelriDex.dll installed
    /// as an application's Connectors/MelriDex with its own dependencies, read into a catalogue.
    /// </summary>
    internal sealed class MelriDexStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public MelriDexStandIn()
        {
            Data = Copy(Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "MelriDexWebService", "sample"), "melridex-");
            _server = new StandInServer("MelriDexWebService", Data);
            Root = Path.Combine(Data + "-app", "Connectors");
            Copy(Path.Combine(IntegrationServer.RepositoryRoot, "projects", "MelriDex", "bin", "Debug", "net48"), null, Path.Combine(Root, "MelriDex"));
            var catalogue = new CatalogueFile(Path.Combine(Data + "-app", "Integrations.json"), false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(Root);
            Assembly = catalogue.ConnectorAssemblies.Single();
        }

        public string Data { get; }

        public string Root { get; }

        public string Url => _server.Url;

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly { get; }

        /// <summary>The library as the stand-in keeps it.</summary>
        public XElement Store => XDocument.Load(Path.Combine(Data, "melridex.xml")).Root;

        public XElement Document(string folder_path, string name) =>
            Store.Descendants("folder").Single(f => (string)f.Attribute("Name") == folder_path).Elements("document").SingleOrDefault(d => (string)d.Attribute("Name") == name);

        public byte[] Content(XElement document) => File.ReadAllBytes(Path.Combine(Data, (string)document.Elements("version").Last().Attribute("File")));

        private static string Copy(string from, string prefix, string to = null)
        {
            to ??= Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return to;
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(Data, true);
            Directory.Delete(Data + "-app", true);
        }
    }
}
