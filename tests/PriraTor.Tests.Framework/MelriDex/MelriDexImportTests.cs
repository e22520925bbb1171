namespace PriraTor.Tests.Framework.MelriDex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.MelriDex.Client;
    using PriraTor.Connectors.MelriDex.Library;
    using PriraTor.Connectors.MelriDex.UI.Forms;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The MelriDex client's Import Document job, as far as Mono runs it: its document dialog is shown through the desktop's
    /// IWindowManager, whose WPF members Mono can't load, so the job is followed through the code, and these tests run what it
    /// rests on against the stand-in: the job's Root Folder browse (the same ChooseFolder_Form, which the user works under
    /// xvfb) and the chunked download of the chosen document.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public sealed class MelriDexImportTests : IDisposable
    {
        private readonly MelriDexStandIn _melridex = new MelriDexStandIn();

        public void Dispose() => _melridex.Dispose();

        private static TreeView Tree(Form form) => form.Controls.OfType<TreeView>().Single();

        /// <summary>Waits (up to 10 s) for the folder dialog to list the sample's two libraries and does to it what a user would; a slip closes it.</summary>
        private static void WhenShown(Action<ChooseFolder_Form, TreeView> user)
        {
            new Thread(() =>
            {
                ChooseFolder_Form form = null;
                for (var waited = 0; waited < 100 && !(form != null && form.IsHandleCreated && form.Visible && (bool)form.Invoke(new Func<bool>(() => Tree(form).Nodes.Count == 2))); waited++)
                {
                    Thread.Sleep(100);
                    form = Application.OpenForms.OfType<ChooseFolder_Form>().FirstOrDefault();
                }
                form?.Invoke(new Action(() =>
                {
                    try
                    {
                        user(form, Tree(form));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        form.Close();
                    }
                }));
            }) { IsBackground = true }.Start();
        }

        /// <summary>Opens the tree along these names and gives the last node.</summary>
        private static TreeNode Open(TreeView tree, params string[] names)
        {
            var nodes = tree.Nodes;
            TreeNode node = null;
            foreach (var name in names)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                node.Expand();
                nodes = node.Nodes;
            }
            return node;
        }

        [Fact]
        public void RootFolderBrowse_OffersTheFoldersOnly_AndKeepsTheChosenOne()
        {
            var connector = new MelriDexConnector();
            var actions = new ActionDescriptorRegistrar();
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            var context = new ActionContext(NullLogger.Instance);
            var connection = new SettingCollection();
            connector.SettingDefinitions(context, connection);
            connection["Host"].Value = _melridex.Url;
            connection["Username"].Value = "scanner";
            connection["Password"].Value = "scan";
            var settings = new SettingCollection();
            actions.Items.Single(i => i.InterfaceType == typeof(IJobImportDocument)).CreateInstance<IJobImportDocument>().SettingDefinitions(context, settings);
            var offered = new List<string>();
            WhenShown((form, tree) =>
            {
                offered.AddRange(tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                tree.SelectedNode = Open(tree, "Sales", "Invoices");
                offered.AddRange(tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
                ((Button)form.AcceptButton).PerformClick();
            });

            Assert.True(settings.Browse(context, connection, "RootFolder"));
            Assert.Equal(new[] { "Sales", "Archive" }, offered);
            Assert.Equal(@"\Sales\Invoices", settings["RootFolder"].Value);
        }

        [Fact]
        public void Download_WritesTheDocumentInChunks()
        {
            var content = new byte[250000];
            new Random(1).NextBytes(content);
            File.WriteAllBytes(Path.Combine(_melridex.Folder, "files", "100", "1.pdf"), content);
            var session = new Session(new SessionParameters { ServiceBaseUrl = new Uri(_melridex.Url), UserName = "scanner", Password = "scan" });

            using (var client = new ServiceClient(NullLogger.Instance, session, null))
            using (var file = new MemoryStream())
            {
                var result = client.DocumentFileAsync(@"\Sales\Invoices\March.pdf", file).GetAwaiter().GetResult();

                Assert.True(result.Success, result.ErrorMessage);
                Assert.Equal(content, file.ToArray());
            }
        }
    }
}
