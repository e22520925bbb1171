/*
 * Checks how ActionDescriptorRegistrar records actions and how ActionResult values relate. Each
 * registration adds an item holding its id, name, description and interface type, and
 * CreateInstance calls the registered factory every time. The two nested providers are minimal
 * implementations whose only job is to be registered. The second test pins which ActionResult
 * spellings share a value.
 */
namespace PriraTor.Tests.ConnectorSdkClient
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using Xunit;

    /// <summary>How the host learns a connector's actions and creates them (053 reads Items after RegisterActions).</summary>
    public class RegistrationTests
    {
        [Fact]
        public void RegisteredActions_AreDescribedAndCreatedByTheirFactoryEachTime()
        {
            var actions = new ActionDescriptorRegistrar();
            var created = 0;

            // The factory counts its calls, so the assertion further down shows whether instances
            // are cached.
            actions.RegisterType<IKfiBrowse, Browse>(() => { created++; return new Browse(); }, new ActionDescription("Folders", "Folder browse", "Pick a folder"));
            // RegsiterType takes no description; its item gets id, name and description from the
            // Output class's attribute.
            actions.RegsiterType<IJobOutputDocument, Output>(() => new Output());

            // Items keep registration order, so index 0 is the browse action and index 1 is the
            // output.
            var browse = actions.Items[0];
            Assert.Equal(("Folders", "Folder browse", "Pick a folder", typeof(IKfiBrowse)), (browse.Id, browse.Name, browse.Description, browse.InterfaceType));
            Assert.NotSame(browse.CreateInstance<IKfiBrowse>(), browse.CreateInstance<IKfiBrowse>());
            // Two CreateInstance calls ran the factory twice, so the registrar creates a new
            // instance per call.
            Assert.Equal(2, created);

            // The older registration takes its description from the provider's [ActionDescriptor].
            var output = actions.Items[1];
            Assert.Equal(("Out", "Output", "Writes the file", typeof(IJobOutputDocument)), (output.Id, output.Name, output.Description, output.InterfaceType));
            Assert.IsType<Output>(output.CreateInstance<IJobOutputDocument>());
        }

        [Fact]
        public void ActionResultSpellings_ShareTheirMeaningsValue()
        {
            Assert.Equal(ActionResult.Success, ActionResult.OK);
            // default(ActionResult) is the underlying value 0, so Success must be 0.
            Assert.Equal(ActionResult.Success, default(ActionResult));
            // Error must be the value -1.
            Assert.Equal(ActionResult.Error, (ActionResult)(-1));
            Assert.Equal(ActionResult.UserCancel, ActionResult.Cancelled);
            // Cancel is a different value from Error, even though UserCancel and Cancelled share
            // one.
            Assert.NotEqual(ActionResult.Cancel, ActionResult.Error);
            Assert.NotEqual(ActionResult.Unauthorised, ActionResult.Error);
        }

        /// <summary>
        /// Every member returns Success or a fixed value; only the type is registered.
        /// </summary>
        class Browse : IKfiBrowse
        {
            public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;
            public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data) { returns_hidden_data = false; return ActionResult.Success; }
            public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type) { field_type = KfiFieldTypes.Text; return ActionResult.Success; }
            public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values) => ActionResult.Success;
        }

        [ActionDescriptor("Out", "Output", Description = "Writes the file")]
        class Output : IJobOutputDocument
        {
            public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;
            public ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, PriraTor.Connectors.Sdk.Core.IDocumentReferenceCollection document_references, IDocumentInfo document_info) => ActionResult.Success;
        }
    }
}
