/*
 * Drives the Alfresco plugin's connect, upload and output jobs through a HostedPlugin against a
 * StandInServer that serves a repository folder built in the constructor. Each test checks the
 * results on disk and in the server's .cmis/meta.json record. The constructor seeds
 * Invoices/seed.pdf, which Seed refers to as version 1.0, and writes a scan PDF to upload. Every
 * test connects first, because the upload and output jobs depend on whether the plugin holds a
 * connection. Each test gets its own host, repository and server, and Dispose stops the server
 * before it disposes the host.
 */
namespace PriraTor.Tests.Plugins.Alfresco
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.Json.Nodes;
    using PriraTor.Interfaces;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The Alfresco plugin's connect, upload and output jobs run through the runtime and the PluginHost, against the
    /// CMIS stand-in (stubs/CmisServer) on a repository made here.
    /// </summary>
    public sealed class AlfrescoTests : IDisposable
    {
        /// <summary>
        /// Id of the seeded document as the upload fields give it: its repository path plus a ;1.0
        /// version suffix. One test uses it as a Parent Document; another passes it as a Parent
        /// Folder, where it is refused.
        /// </summary>
        private const string Seed = "doc:/Invoices/seed.pdf;1.0";

        private readonly HostedPlugin _host = new("AlfrescoPlugin");
        private readonly string _repository;
        private readonly StandInServer _server;
        private readonly string _pdf;

        public AlfrescoTests()
        {
            _repository = _host.NewFolder("repository");
            Directory.CreateDirectory(Path.Combine(_repository, "Invoices"));
            // This exact text is asserted again after a versioning upload, so it must match the
            // literal in UploadToAParentDocumentAddsAMajorVersion.
            File.WriteAllText(Path.Combine(_repository, "Invoices", "seed.pdf"), "%PDF-1.4 seed\n%%EOF\n");
            _pdf = Path.Combine(_host.NewFolder("scans"), "scan.pdf");
            File.WriteAllText(_pdf, "%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");
            // The server starts last, over the finished repository, with the user name and
            // password that Connect sends.
            _server = new StandInServer("CmisServer", _repository, "scanner", "scan");
        }

        public void Dispose()
        {
            _server.Dispose();
            _host.Dispose();
        }

        /// <summary>
        /// With no url, this connects to the server's /alfresco/cmisws endpoint. A caller-given url
        /// lets tests try other schemes with the same credentials.
        /// </summary>
        private bool Connect(string url = null) =>
            _host.Connect("ServerURL", url ?? _server.Url + "/alfresco/cmisws", "Username", "scanner", "Password", "scan");

        /// <summary>The upload job: connect, upload the scan with these fields; those not built in are Int custom fields.</summary>
        private bool Upload(params string[] name_values)
        {
            Assert.True(Connect());
            // Fields named here keep no type. Any other field name, such as the property id
            // cm:hits, goes up as an Int custom field.
            var builtin = new[] { "Parent Folder", "Parent Document", "Name", "Title", "Description", "Comment", "Aspects" };
            var fields = HostedPlugin.Fields(name_values).Select(f =>
            {
                f.SelectedType = builtin.Contains(f.FieldName) ? null : "Int";
                return f;
            }).ToArray();
            // The second argument is empty, so the scan goes up with no second file.
            return _host.Upload(_pdf, "", fields);
        }

        /// <summary>The stand-in's record of a document's versions.</summary>
        private JsonArray Versions(string path) =>
            JsonNode.Parse(File.ReadAllText(Path.Combine(_repository, ".cmis", "meta.json")))[path]["Versions"].AsArray();

        [Fact]
        public void ConnectSignsInToTheServer()
        {
            Assert.True(Connect());
            Assert.Empty(_host.UserErrorMessages);
        }

        [Fact]
        public void ConnectRefusesAUrlOfAnotherScheme()
        {
            Assert.False(Connect("ftp://127.0.0.1/alfresco/cmisws"));
            Assert.Equal(new[] { "Unable to connect - Connect failed: Service uri scheme is not supported: ftp" }, _host.UserErrorMessages);
        }

        [Fact]
        public void UploadIntoAFolderStoresTheFileWithItsProperties()
        {
            // The Aspects field adds cm:countable, which gives cm:hits its value of 42. Title and
            // Description land in cm:title and cm:description.
            Assert.True(Upload("Parent Folder", "folder:/Invoices", "Name", "inv-77.pdf", "Title", "Invoice 77", "Description", "Stationery",
                "Aspects", "P:cm:countable", "cm:hits", "42"));

            // The file is stored under the Name field rather than as scan.pdf, and the new
            // document has exactly one version, which carries its properties.
            Assert.Equal(File.ReadAllBytes(_pdf), File.ReadAllBytes(Path.Combine(_repository, "Invoices", "inv-77.pdf")));
            var properties = Versions("Invoices/inv-77.pdf").Single()["Properties"];
            Assert.Equal(new[] { "Invoice 77", "Stationery", "42" },
                new[] { "cm:title", "cm:description", "cm:hits" }.Select(p => (string)properties[p]["Values"][0]));
        }

        [Fact]
        public void UploadToAParentDocumentAddsAMajorVersion()
        {
            // No Name is given: uploading onto an existing document replaces its content instead
            // of creating a new file.
            Assert.True(Upload("Parent Document", Seed, "Comment", "rescanned"));

            Assert.Equal(File.ReadAllBytes(_pdf), File.ReadAllBytes(Path.Combine(_repository, "Invoices", "seed.pdf")));
            // The previous content is kept under .cmis/versions by its old label 1.0. The latest
            // version is labelled 2.0, a major step, and has the Comment field as its comment.
            Assert.Equal("%PDF-1.4 seed\n%%EOF\n", File.ReadAllText(Path.Combine(_repository, ".cmis", "versions", "Invoices", "seed.pdf", "1.0")));
            var latest = Versions("Invoices/seed.pdf").Last();
            Assert.Equal(("2.0", "rescanned"), ((string)latest["Label"], (string)latest["Comment"]));
        }

        [Fact]
        public void UploadNeedsAParentAndAFolderForParentFolder()
        {
            // Both failures run in one test, so UserErrorMessages holds them in call order: first
            // the missing parent, then a document id given as Parent Folder.
            Assert.False(Upload("Name", "inv-78.pdf"));
            Assert.False(Upload("Parent Folder", Seed, "Name", "inv-79.pdf"));

            Assert.Equal(new[] { "Unable to upload document! No parent has been specified.", "This upload is unable to upload to parent type 'Document'" },
                _host.UserErrorMessages);
        }

        [Fact]
        public void CustomUploadFieldsAreTheAspectsReadWritePropertiesButNotTheBuiltInOnes()
        {
            Assert.True(Connect());
            // Three aspects joined by " || "; the expected custom fields come from their
            // properties.
            var fields = HostedPlugin.Fields("Aspects", "P:cm:titled || P:cm:countable || P:cm:versionable");
            var parameters = _host.Plugin.UploadInterface.UploadParameters;
            UploadTargetField[] custom = null;

            // fields, parameters and custom all go by ref; the result list comes back in custom,
            // which starts null.
            Assert.Equal((int)CWSReturnCode.CWS_RC_SUCCESS, _host.Plugin.UploadInterface.GetCustomUploadFields(ref fields, ref parameters, ref custom));

            // cm:title and cm:description are the Title and Description fields; cm:versionLabel is read-only.
            Assert.Equal(new[] { "cm:hits Int", "cm:counter Int", "cm:initialVersion Boolean", "cm:autoVersion Boolean" }, custom.Select(f => f.FieldName + " " + f.SelectedType));
            Assert.All(custom, f => Assert.True(f.isUserCustom));
        }

        [Fact]
        public void OutputWhenNotConnectedAsksForALogin()
        {
            // After a failed connect the output job returns the login-needed status rather than a
            // plain failure.
            Assert.False(Connect("ftp://127.0.0.1/"));

            Assert.Equal((int)CWSReturnCode.CWS_RC_FAILURE_USER_LOGIN_NEEDED, _host.Plugin.OutputInterface.OutputDocument(_pdf, _host.Plugin.OutputInterface.OutputParameters, "").Status);
        }
    }
}
