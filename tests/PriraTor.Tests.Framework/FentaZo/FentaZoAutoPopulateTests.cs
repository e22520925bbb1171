namespace PriraTor.Tests.Framework.FentaZo
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions.Upload;
    using PriraTor.Tests.Framework.PluginUtils;
    using RenlaRen.Client;
    using Xunit;
    using static PriraTor.Tests.Framework.InProcessConnectorHost;
    using ActionResult = PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts.ActionResult;

    /// <summary>
    /// The FentaZo upload's auto-populate through the ConnectorHost's services in this process, against the stand-in: the
    /// host's custom message box asks the user which source the fields come from.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class FentaZoAutoPopulateTests : IDisposable
    {
        private readonly string _data = TestPaths.NewFolder();
        private readonly Process _server;
        private readonly string _url;

        public FentaZoAutoPopulateTests()
        {
            var stub = Path.Combine(TestPaths.Root, "stubs", "FentaZoServer");
            File.Copy(Path.Combine(stub, "sample", "fentazo.xml"), Path.Combine(_data, "fentazo.xml"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(stub, "bin", "Debug", "net10.0", "FentaZoServer.dll")}\" {port} \"{_data}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/FentaZo/FentaZo.svc";
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
        }

        /// <summary>
        /// Auto-populate for document type Invoice, the user pressing that button, which must lie within the box: the fields of
        /// the source pressed, or with Cancel none, and no error.
        /// </summary>
        [Theory]
        [InlineData("Document Type", "Document:Amount Decimal required", "Document:Paid Boolean optional")]
        [InlineData("Transaction Type", "Transaction:Date Date optional", "Transaction:Number String optional")]
        [InlineData("Cancel")]
        public void AutoPopulate_InTheConnectorHost_ShowsEveryButtonInTheBox_AndAddsTheFieldsOfThePressedOne(string button, params string[] fields)
        {
            FormUser.WhenShown("CustomMessageBox", _ => true, form =>
            {
                var pressed = form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == button);
                // A button cut off by its row or the box can't be pressed: the user can only close the box.
                if (pressed.Parent.ClientRectangle.Contains(pressed.Bounds) && form.ClientRectangle.Contains(pressed.Parent.Bounds))
                    pressed.PerformClick();
                else
                    form.Close();
            });

            var result = InProcessConnectorHost.Create(typeof(Connector)).GetCustomUploadFieldsAsync(new GetCustomUploadFieldsRequest
            {
                Context = new RequestContext { AcceptableDialogs = DialogFilter.User },
                ConnectorId = "FentaZo",
                ActionId = "",
                ConnectionSettings = new List<ConnectorSettingValue> { Setting("ServiceUrl", _url), Setting("Username", "scanner"), Setting("Password", "scan") },
                RootFieldSet = new FieldSet { Name = "Root", Fields = new List<TargetField> { new TargetField { Name = "Document Type", Value = "invoice" } }, FieldSets = new List<FieldSet>() },
            }, default).Result.Value;
            // The host fills the shared UI services once per process: emptied again for the other tests here.
            SharedUIServiceCollectionExtensions.SharedUIServices.Clear();

            Assert.Equal(fields.Length == 0 ? ActionResult.Cancel : ActionResult.Success, result.ActionResult);
            Assert.Empty(result.UserErrorMessages);
            Assert.Equal(fields, result.CustomFields.Fields.Select(f => $"{f.Name} {f.DefaultType} {(f.ValueRequired == ValueRequiredTypes.RequiredForUpload ? "required" : "optional")}"));
        }
    }
}
