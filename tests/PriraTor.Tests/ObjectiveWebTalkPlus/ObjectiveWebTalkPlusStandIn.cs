namespace PriraTor.Tests.ObjectiveWebTalkPlus
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.Integrations;
    using PriraTor.Tests.IntegrationServices;

    /// <summary>
    /// The Objective ECM stand-in (stubs/ObjectiveEcmServer) on a free port, on a copy of its sample (user scanner/scan;
    /// folder fA1 Accounts; document A406 March invoice with Invoice (cA1) Title "Invoice 406"; catalogue Invoice with
    /// fields Title and Amount), and Objective.WebTalkPlus.dll installed as an application's Connectors/Objective.WebTalkPlus
    /// with its own dependencies, read into a catalogue.
    /// </summary>
    internal sealed class ObjectiveWebTalkPlusStandIn : IDisposable
    {
        private readonly StandInServer _server;

        public ObjectiveWebTalkPlusStandIn()
        {
            Data = Copy(Path.Combine(IntegrationServer.RepositoryRoot, "stubs", "ObjectiveEcmServer", "sample"), Path.Combine(Path.GetTempPath(), "objective-" + Guid.NewGuid().ToString("N")));
            _server = new StandInServer("ObjectiveEcmServer", Data);
            var connectors = Path.Combine(Data + "-app", "Connectors");
            Copy(Path.Combine(IntegrationServer.RepositoryRoot, "projects", "Objective.WebTalkPlus", "bin", "Debug", "net48"), Path.Combine(connectors, "Objective.WebTalkPlus"));
            var catalogue = new CatalogueFile(Path.Combine(Data + "-app", "Integrations.json"), false, new ListLogger());
            catalogue.RefreshConnectorAssemblies(connectors);
            Assembly = catalogue.ConnectorAssemblies.Single();
        }

        public string Data { get; }

        public string Url => _server.Url;

        public IntegrationAssemblyInfo Assembly { get; }

        /// <summary>The objects (folders, documents, versions) as the stand-in keeps them.</summary>
        public JsonNode Object(string id) => JsonNode.Parse(File.ReadAllText(Path.Combine(Data, "store.json")))["objects"].AsArray().Single(x => (string)x["id"] == id);

        public byte[] Content(string version_id) => File.ReadAllBytes(Path.Combine(Data, "content", version_id));

        private static string Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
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
