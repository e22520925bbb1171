namespace PriraTor.Tests.SharePoint2013
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Text.Json.Nodes;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Models;
    using PriraTor.Tests.IntegrationServices;
    using PriraTor.Tests.Integrations;
    using Xunit;

    /// <summary>
    /// The SharePoint site stand-in (stubs/SharePointSite) on a free port, signed in to as scanner/scan (or with the bearer token site-token), seeded with the
    /// root web "Team Site" and its subsite "HR": the library Documents (Shared Documents, folder Invoices holding
    /// plan.pdf; columns Title, Customer (a lookup of Clients), Category (choice Invoice/Receipt), Owner (person);
    /// content types Document and Invoice), the list Clients (Acme, Globex), users scanner and Ann Archer, the group
    /// Accounts. The connector is installed once: "SharePoint 2013.dll" and its dependencies in Connectors/SharePoint 2013.
    /// </summary>
    public sealed class SharePointStandIn : IDisposable
    {
        public static readonly byte[] Pdf = Encoding.Latin1.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\n%%EOF\n");
        public static readonly Guid CustomerColumn = new Guid("3e1c2f6a-8d0b-4a57-9a55-1b7c4a1d0c01");
        private static readonly Guid ClientsList = new Guid("6f0a7b2e-3c5d-4e1f-8a9b-2c3d4e5f6a7b");

        private readonly StandInServer _server;
        private readonly HttpClient _http = new HttpClient();
        private IntegrationAssemblyInfo _assembly;

        public SharePointStandIn()
        {
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "PriraTor.sln")))
                root = root.Parent;
            Checkout = root.FullName;
            Data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sharepoint-" + Guid.NewGuid().ToString("N"))).FullName;
            string server = Path.Combine(Checkout, "stubs", "SharePointSite", "bin", "Debug", "net10.0", "SharePointSite.dll");
            _server = new StandInServer("SharePointSite");
            Url = $"http://127.0.0.1:{_server.Port}";
            var fields = $$$"""
                [{"Name":"Title","Title":"Title"},
                 {"Id":"{{{CustomerColumn}}}","Name":"Customer","Title":"Customer","Type":"Lookup","LookupList":"{{{ClientsList}}}","ShowField":"Title"},
                 {"Name":"Category","Title":"Category","Type":"Choice","Choices":["Invoice","Receipt"]},
                 {"Name":"Owner","Title":"Owner","Type":"User"}]
                """;
            var seed = $$$"""
                {"User":"scanner","Password":"scan","Token":"site-token",
                 "Webs":[{"Title":"Team Site","Url":"","Lists":[
                   {"Title":"Documents","RootFolder":"Shared Documents","BaseType":1,"Fields":{{{fields}}},
                    "ContentTypes":[{"Id":"0x0101","Name":"Document","Fields":["Title"]},{"Id":"0x0101009A","Name":"Invoice","Fields":["Title","Customer","Category"]}],
                    "Items":[{"Id":1,"Path":"/Shared Documents/Invoices","IsFolder":true,"Fields":{"Title":"Invoices"}},
                             {"Id":2,"Path":"/Shared Documents/Invoices/plan.pdf","Fields":{"Title":"Plan","ContentTypeId":"0x0101"},"Versions":[{"Content":"{{{Convert.ToBase64String(Pdf)}}}"}]}]},
                   {"Id":"{{{ClientsList}}}","Title":"Clients","RootFolder":"Lists/Clients","BaseType":0,"Fields":[{"Name":"Title","Title":"Title"}],
                    "ContentTypes":[{"Id":"0x01","Name":"Item","Fields":["Title"]}],
                    "Items":[{"Id":1,"Path":"/Lists/Clients/1_.000","Fields":{"Title":"Acme"}},{"Id":2,"Path":"/Lists/Clients/2_.000","Fields":{"Title":"Globex"}}]}]},
                  {"Title":"HR","Url":"/hr"}],
                 "Users":[{"Id":7,"LoginName":"i:0#.w|corp\\scanner","Title":"Scan User","Email":"scanner@corp.example"},
                          {"Id":8,"LoginName":"i:0#.w|corp\\ann","Title":"Ann Archer","Email":"ann@corp.example"}],
                 "Groups":[{"Id":3,"Title":"Accounts","Members":["i:0#.w|corp\\ann"]}]}
                """;
            using var response = _http.PostAsync(Url + "/_site/seed", new StringContent(seed)).Result;
            Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
        }

        public string Checkout { get; }

        public string Url { get; }

        public string Data { get; }

        public string Root => Data + "-app";

        /// <summary>The connector assembly as the catalogue lists it (its manifest comes from the ConnectorHost).</summary>
        public IntegrationAssemblyInfo Assembly
        {
            get
            {
                if (_assembly == null)
                {
                    var folder = Directory.CreateDirectory(Path.Combine(Root, "Connectors", "SharePoint 2013")).FullName;
                    foreach (var file in Directory.GetFiles(Path.Combine(Checkout, "projects", "SharePoint 2013", "bin", "Debug", "net48")))
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, new ListLogger());
                    catalogue.RefreshConnectorAssemblies(Path.Combine(Root, "Connectors"));
                    _assembly = catalogue.ConnectorAssemblies.Single();
                }
                return _assembly;
            }
        }

        /// <summary>The list item at that server-relative path, as the site keeps it.</summary>
        public JsonObject Item(string path)
        {
            var state = JsonNode.Parse(_http.GetStringAsync(Url + "/_site/state").Result);
            return state["Webs"].AsArray().SelectMany(w => w["Lists"].AsArray()).SelectMany(l => l["Items"].AsArray())
                .Select(i => i.AsObject()).SingleOrDefault(i => string.Equals((string)i["Path"], path, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The contents of the item's versions, oldest first.</summary>
        public byte[][] Versions(string path) => Item(path)["Versions"].AsArray().Select(v => Convert.FromBase64String((string)v["Content"])).ToArray();

        /// <summary>A file written into the data folder.</summary>
        public string Write(string name, byte[] content)
        {
            var path = Path.Combine(Data, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        public void Dispose()
        {
            _server.Dispose();
            _http.Dispose();
            Directory.Delete(Data, true);
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }

    /// <summary>The SharePoint tests share one stand-in site, so they run one at a time.</summary>
    [CollectionDefinition("SharePoint stand-in")]
    public sealed class SharePointStandInCollection : ICollectionFixture<SharePointStandIn>
    {
    }
}
