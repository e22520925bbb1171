/*
 * Loads the service side of the connector, which lives in the client's assembly, by type name, and
 * checks that browsing and downloading reach the stub server. It supplies a minimal context and a
 * list-backed settings class that implement only what the definitions need: every Add*Setting call
 * stores an id and a starting value, and lookups ignore case. The connection is shared, so a
 * second Action call appends duplicate entries. The indexer still returns the first entry, so the
 * values set on it stay in effect.
 */
namespace PriraTor.Tests.Framework.DocuShareFlex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions;
    using Xunit;

    /// <summary>
    /// The service actions of the DocuShare Flex connector, which 031 loads from the same file: its internal Connector
    /// is created by the type name its manifest records, as a host creates it, and the actions are called with the settings and context 031 passes.
    /// </summary>
    public sealed class DocuShareFlexServiceTests : IDisposable
    {
        /// <summary>
        /// Per-test stub and shared state. Every action a test creates uses this same context and
        /// connection.
        /// </summary>
        private readonly FlexStandIn _standIn = new FlexStandIn();
        private readonly Context _context = new Context();
        private readonly Settings _connection = new Settings();

        /// <summary>Loads the service connector, points its connection at the stand-in and creates the action with that id.</summary>
        private T Action<T>(string action_id, out Settings settings) where T : class, IActionProvider
        {
            // The true argument makes GetType throw when the type is missing instead of returning
            // null.
            var type = typeof(Connectors.DocuShare.Flex.Client.Connector).Assembly.GetType("PriraTor.Connectors.DocuShare.Flex.Service.Connector", true);
            // Activator.CreateInstance needs a public parameterless constructor on the service
            // Connector.
            var connector = (IConnector)Activator.CreateInstance(type);
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            connector.SettingDefinitions(_context, _connection);
            _connection["ServiceUrl"].Value = _standIn.Url;
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";

            var action = actions.Items.Single(x => x.Id == action_id).CreateInstance<T>();
            settings = new Settings();
            action.SettingDefinitions(_context, settings);
            return action;
        }

        [Fact]
        public async Task Browse_ListsFoldersAndDocuments_AndDownloadReturnsTheStoredFileUnchanged()
        {
            var browse = Action<IBrowse>("DocumentAndFolder", out var browse_settings);
            // A null parent id lists the root. The second call lists the children of Folder-2.
            var root = await browse.GetChildrenAsync(_context, _connection, null, browse_settings, null, CancellationToken.None);
            var invoices = await browse.GetChildrenAsync(_context, _connection, null, browse_settings, "Folder-2", CancellationToken.None);
            Assert.Equal(("Folder-2", "Invoices", true), root.Children.Select(x => (x.Id, x.Name, x.IsContainer)).Single());
            // The document is not a container but can be selected.
            Assert.Equal(("Document-4", "Invoice 41", false, true), invoices.Children.Select(x => (x.Id, x.Name, x.IsContainer, x.CanSelect)).Single());

            var download = Action<IDownload>("Document", out var download_settings);
            var content = await download.GetContentStreamAsync(_context, _connection, null, download_settings, "Document-4", CancellationToken.None);
            using (var copy = new MemoryStream())
            {
                // The returned stream is copied out and then disposed here, since the caller owns
                // it.
                content.ContentStream.CopyTo(copy);
                content.ContentStream.Dispose();
                Assert.Equal((StatusCodes.Ok, "invoice-41.pdf"), (content.Status, content.FileName));
                Assert.Equal(_standIn.Content("Document-4"), copy.ToArray());
            }
        }

        public void Dispose()
        {
            _standIn.Dispose();
        }

        /// <summary>The context 031 passes to a service action.</summary>
        private sealed class Context : IContext
        {
            public Microsoft.Extensions.Logging.ILogger Logger => NullLogger.Instance;

            /// <summary>
            /// Every service request answers with the default, which is null for reference types.
            /// </summary>
            public T GetService<T>() => default(T);
        }

        /// <summary>Service settings as the definitions made them, then filled by the host.</summary>
        internal sealed class Settings : List<ISetting>, ISettings
        {
            private sealed class Setting : ISetting
            {
                public string Id { get; set; }
                public string Value { get; set; }
                public string DefaultValue { get; set; }
                public string CheckedValue { get; set; }
                /// <summary>
                /// A setting counts as checked only when its value equals CheckedValue. Text,
                /// password and list settings have a null CheckedValue, so a non-null value is
                /// never checked.
                /// </summary>
                public bool Checked => Value == CheckedValue;
            }

            /// <summary>
            /// The match ignores case and the first match wins. An unknown id gives null, which
            /// Contains relies on.
            /// </summary>
            public ISetting this[string id] => this.FirstOrDefault(x => string.Equals(x.Id, id, StringComparison.OrdinalIgnoreCase));

            public bool Contains(string id) => this[id] != null;

            public bool AddTextSetting(string name, string title, string label, TextBoxValidations validations = TextBoxValidations.None, string defaultValue = "") => Add(name, defaultValue);

            public bool AddPasswordSetting(string name, string title, string label, string defaultValue = "") => Add(name, defaultValue);

            /// <summary>
            /// The starting value is the checked or unchecked text, chosen by checked_state. The
            /// checked text is kept so Checked can compare against it.
            /// </summary>
            public bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false) =>
                Add(name, checked_state ? checked_value : unchecked_value, checked_value);

            public bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values) => Add(name, defaultValue);

            /// <summary>
            /// Each definition call succeeds and appends a new entry, with its value also recorded
            /// as the default. Duplicates are never merged.
            /// </summary>
            private bool Add(string id, string value, string checked_value = null)
            {
                Add(new Setting { Id = id, Value = value, DefaultValue = value, CheckedValue = checked_value });
                return true;
            }
        }
    }
}
