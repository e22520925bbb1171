/*
 * Starts the VelviNix CMIS stub server on a free loopback port with a per-test copy of the sample
 * repository. It then checks that server two ways: through the DotCMIS client library directly,
 * and through the CMIS connector run in an in-process ConnectorHost whose dialog is answered by a
 * hook on the choose-from-list form. xUnit makes a new instance per test, so each test has its own
 * repository file and server process, which Dispose kills. The class sits in the forms test
 * collection, so its tests don't run in parallel with the others there.
 */
namespace PriraTor.Tests.Framework.VelviNixEcm
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using DotCMIS;
    using DotCMIS.Client;
    using DotCMIS.Client.Impl;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.VelviNix.Ecm.Client;
    using PriraTor.Tests.Framework.Aconex;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;
    using static PriraTor.Tests.Framework.InProcessConnectorHost;
    using Contracts = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

    /// <summary>The DotCMIS stand-in (stubs/DotCMIS) against the VelviNix ECM CMIS stand-in (stubs/VelviNixCmisServer).</summary>
    [Collection(FormsCollection.Name)]
    public sealed class VelviNixCmisTests : IDisposable
    {
        private readonly string _repository = Path.Combine(TestPaths.NewFolder(), "repository.json");
        private readonly Process _server;
        private readonly string _url;

        public VelviNixCmisTests()
        {
            string stub = Path.Combine(TestPaths.Root, "stubs", "VelviNixCmisServer");
            // Copied so the document the first test creates is written to a temp file, which its
            // last assertion reads back.
            File.Copy(Path.Combine(stub, "sample-repository.json"), _repository);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(stub, "bin", "Debug", "net10.0", "VelviNixCmisServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_repository}\" scanner scan") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first line of output before any session is opened.
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/atom";
        }

        [Fact]
        public void CreatedDocument_KeepsItsPropertiesAndAppendedContent_AndAQueryFindsItByProperty()
        {
            var session = SessionFactory.NewInstance().CreateSession(new Dictionary<string, string>
            {
                [SessionParameter.BindingType] = BindingType.AtomPub,
                [SessionParameter.AtomPubUrl] = _url,
                [SessionParameter.RepositoryId] = "ecm",
                [SessionParameter.User] = "scanner",
                [SessionParameter.Password] = "scan",
            });
            // Created under the repository's root folder with the document type and a name; the
            // returned id is used for the content upload, the lookup and the query check.
            var id = session.CreateItem(new Dictionary<string, object> { ["cmis:objectTypeId"] = "t1DocumentType", ["cmis:name"] = "Invoice 42" },
                new ObjectId(session.RepositoryInfo.RootFolderId));
            // Content goes by a plain HTTP PUT to the content URL, with the object id and the
            // chunk flags in the query string, rather than through DotCMIS.
            var request = WebRequest.CreateHttp($"{_url}/content/?id={id.Id}&isLastChunk=False&append=true&reset=True");
            request.Method = "PUT";
            // Lets the binding's authentication provider add the session's credentials to this raw
            // request.
            session.Binding.GetAuthenticationProvider().Authenticate(request);
            request.Headers.Add("Content-Disposition", "attachment; filename=inv.pdf");
            using (var body = request.GetRequestStream())
            {
                body.Write(new byte[] { 37, 80, 68, 70 }, 0, 4);
            }
            // GetResponse sends the body; the response itself is only disposed, since the checks
            // below read the document back.
            request.GetResponse().Dispose();
            var document = (IDocument)session.GetObject(id);
            // refresh: true reloads the object, so the property read below comes from the server.
            document.UpdateProperties(new Dictionary<string, object> { ["t1:reference"] = "INV-42", ["cmis:registered"] = true }, refresh: true);

            var content = new MemoryStream();
            document.GetContentStream().Stream.CopyTo(content);
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, content.ToArray());
            Assert.Equal(true, document.GetProperty("cmis:registered").Value);
            // Only the document with t1:reference INV-42 comes back, identified by its object id.
            Assert.Equal(new object[] { id.Id }, session.Query("SELECT * FROM t1DocumentType WHERE t1:reference = 'INV-42'", false).Select(r => r.GetPropertyValueById("cmis:objectId")));
            Assert.Empty(session.Query("SELECT * FROM t1DocumentType WHERE t1:reference = 'INV-43'", false));
            // The server saved the property into the repository file.
            Assert.Contains("\"t1:reference\": \"INV-42\"", File.ReadAllText(_repository));
        }

        [Fact]
        public void ChooseGroup_InTheConnectorHost_OffersTheActiveMembers_AndGivesThePick()
        {
            var offered = new List<string>();
            // Registers a handler that runs when the list form appears: it records the offered
            // texts, selects the second item and accepts, so the dialog returns that pick.
            ChooseFromListFormTests.WhenShown(form =>
            {
                var list = form.Controls.OfType<ListView>().Single();
                offered.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[1].Selected = true;
                ((Button)form.AcceptButton).PerformClick();
            });
            var host = InProcessConnectorHost.Create(typeof(CmisConnector));

            // .Result blocks until the handler above has answered the dialog.
            var result = host.ShowBrowseDialogAsync(new Contracts.ShowBrowseDialogRequest
            {
                Context = new Contracts.RequestContext { AcceptableDialogs = DialogFilter.User },
                ConnectorId = "VelviNix.Ecm.Cmis",
                ActionId = "ChooseGroup",
                ConnectionSettings = new List<Contracts.ConnectorSettingValue> { Setting("Server", _url), Setting("Repository", "ecm"),
                    Setting("Username", "scanner"), Setting("Password", "scan") },
                BrowseSettings = new List<Contracts.ConnectorSettingValue>(),
            }, default).Result.Value;
            // The host fills the shared UI services once per process: emptied again for the other tests here.
            SharedUIServiceCollectionExtensions.SharedUIServices.Clear();

            Assert.Equal(new[] { "Scanner", "Accounts Payable" }, offered);
            Assert.Equal(Contracts.ActionResult.Success, result.ActionResult);
            // The second item offered is Accounts Payable, the one the handler selected; its
            // hidden value comes back beside it.
            Assert.Equal(("Accounts Payable", "21"), (result.DisplayValues.Single(), result.HiddenValues.Single()));
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}
