namespace PriraTor.Tests.Framework.FentaZo
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
    using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.Sdk.Client.Actions.Upload;
    using PriraTor.Connectors.Sdk.UI;
    using RenlaRen.Client;
    using Xunit;
    using ActionResult = PriraTor.Connectors.Sdk.Client.ActionResult;

    /// <summary>
    /// The FentaZo upload's auto-populate, which asks the user through IFormTools' custom message box (no part of what the
    /// ConnectorHost carries): called as a host calls it (connector created, actions registered, loaded, settings defined and
    /// filled, the action made through the registrar, the fields mapped as the ConnectorHost maps them), against the stand-in.
    /// </summary>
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

        /// <summary>Auto-populate for document type Invoice with the user pressing that button: the result and the custom fields.</summary>
        private (ActionResult Result, List<FieldDefinition> Fields, MessageBoxUser User) AutoPopulate(string button)
        {
            var connector = new Connector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            var services = new ServiceCollection();
            connector.Load(new BasicContext(NullLogger.Instance), services);
            var user = new MessageBoxUser(button);
            services.AddSingleton<IFormTools>(user);
            var context = new ActionContext(NullLogger.Instance, services.BuildServiceProvider());
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["ServiceUrl"].Value = _url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            var upload = actions.Items.Single().CreateInstance<IUploadDocument>();
            var settings = new SettingCollection();
            upload.SettingDefinitions(context, settings);
            var field_set = FieldSetMapper.Map(new FieldSet { Name = "Root", Fields = new List<TargetField> { new TargetField { Name = "Document Type", Value = "invoice" } }, FieldSets = new List<FieldSet>() }, null);
            var custom_fields = new CustomFields { Fields = new List<FieldDefinition>(), FieldSets = new List<FieldSetDefinition>() };
            var result = upload.GetCustomUploadFields(context, connection, settings, field_set, CustomFieldsMapper.Map(custom_fields));
            return (result, custom_fields.Fields, user);
        }

        private static string[] Describe(List<FieldDefinition> fields) => fields.Select(f => $"{f.Name} {f.DefaultType} {(f.ValueRequired == ValueRequiredTypes.RequiredForUpload ? "required" : "optional")}").ToArray();

        [Fact]
        public void AutoPopulate_FromTheDocumentType_AddsItsFieldsAsDocumentFields()
        {
            var (result, fields, user) = AutoPopulate("Document Type");

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "Document Type", "Transaction Type", "Workflow Template", "Cancel" }, user.Offered);
            Assert.Equal(new[] { "Document:Amount Decimal required", "Document:Paid Boolean optional" }, Describe(fields));
        }

        [Fact]
        public void AutoPopulate_FromTheTransactionType_MapsItsSchemaTypes_AndCancelAddsNothing()
        {
            var (result, fields, _) = AutoPopulate("Transaction Type");
            var (cancel, none, _) = AutoPopulate("Cancel");

            Assert.Equal(ActionResult.Success, result);
            Assert.Equal(new[] { "Transaction:Date Date optional", "Transaction:Number String optional" }, Describe(fields));
            Assert.Equal(ActionResult.Cancel, cancel);
            Assert.Empty(none);
        }

        /// <summary>The user of the host's custom message box: presses the button with that caption.</summary>
        private sealed class MessageBoxUser : IFormTools
        {
            private readonly string _button;

            public MessageBoxUser(string button) => _button = button;

            public List<string> Offered { get; } = new List<string>();

            public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null)
            {
                Offered.AddRange(buttons.Select(b => b.Caption));
                return Offered.IndexOf(_button);
            }

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IntPtr? owner_handle = null) => throw new NotSupportedException();

            public ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string input_value, string dialog_caption, IntPtr owner_handle) => throw new NotSupportedException();
        }
    }
}
