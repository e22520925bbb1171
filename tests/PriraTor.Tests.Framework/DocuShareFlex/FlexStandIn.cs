/*
 * Starts a separate server process over a fresh copy of a sample data folder and lets tests read
 * back what that server keeps: the records in its objects.xml and its stored content files. The
 * constructor copies the sample tree, picks a free loopback port, launches the server through
 * dotnet with that port and the data folder, and waits for one line of its output before exposing
 * Url. Dispose kills the process. ListUser answers list prompts by picking one fixed text and
 * records what was offered. Progress accepts progress calls and keeps only the closing message.
 */
namespace PriraTor.Tests.Framework.DocuShareFlex
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Tools;

    /// <summary>
    /// The DocuShare Flex stand-in (stubs/DocuShareFlexServer) on a free port, with a copy of its sample repository:
    /// folders Folder-1 "Home" and Folder-2 "Invoices", Document-4 "Invoice 41" (com.acme.Invoice), user scanner/scan.
    /// </summary>
    internal sealed class FlexStandIn : IDisposable
    {
        /// <summary>
        /// Owned by this instance and killed in Dispose.
        /// </summary>
        private readonly Process _server;

        public FlexStandIn()
        {
            string stub = Path.Combine(TestPaths.Root, "stubs", "DocuShareFlexServer");
            // Each instance gets its own data folder, so what the server writes during one test
            // never reaches another.
            Data = TestPaths.NewFolder();
            foreach (var file in Directory.GetFiles(Path.Combine(stub, "sample"), "*", SearchOption.AllDirectories))
            {
                // Keeps the path relative to the sample folder: the substring skips the sample
                // path and its separator, so sample\a\b.xml is copied to Data\a\b.xml.
                var copy = Path.Combine(Data, file.Substring(Path.Combine(stub, "sample").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            // Port 0 lets the system pick a free loopback port. The listener is stopped at once so
            // the server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(stub, "bin", "Debug", "net10.0", "DocuShareFlexServer.dll");
            // The server takes the port and the data folder as its two arguments, each path quoted
            // in case it has spaces. Standard output is redirected so the next line can read it.
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so Url is only set once the server
            // has got that far. The text of the line is not checked.
            _server.StandardOutput.ReadLine();
            Url = $"http://127.0.0.1:{port}/";
        }

        public string Data { get; }

        public string Url { get; }

        /// <summary>The stand-in's object with that handle as it keeps it, or null.</summary>
        public XElement Object(string handle) =>
            XElement.Load(Path.Combine(Data, "objects.xml")).Elements().FirstOrDefault(x => (string)x.Attribute("handle") == handle);

        /// <summary>The handle of the object with that title.</summary>
        public string Handle(string title) =>
            (string)XElement.Load(Path.Combine(Data, "objects.xml")).Elements().Single(x => x.Descendants("title").Any(t => t.Value == title)).Attribute("handle");

        /// <summary>
        /// Reads content\&lt;handle&gt; under Data. A handle with no stored file throws.
        /// </summary>
        public byte[] Content(string handle) => File.ReadAllBytes(Path.Combine(Data, "content", handle));

        public void Dispose()
        {
            // The data folder is left in place after the process is killed.
            _server.Kill();
            _server.Dispose();
        }
    }

    /// <summary>The user of the host's list forms: chooses the offered item with this text.</summary>
    internal sealed class ListUser : IContextFormTools
    {
        private readonly string _choice;

        public ListUser(string choice) => _choice = choice;

        /// <summary>
        /// Holds the items of the latest list prompt only, because each call replaces the list, so
        /// a test can check what the last form showed.
        /// </summary>
        public List<string> Offered { get; } = new List<string>();

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IWin32Window owner = null)
        {
            Offered.Clear();
            Offered.AddRange(available_items);
            // The match is exact and case-sensitive. When the choice is not offered, the selection
            // is null and the prompt reports Cancel, as if the user had closed it.
            selected_item = Offered.Contains(_choice) ? _choice : null;
            return selected_item == null ? ActionResult.Cancel : ActionResult.Success;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IWin32Window owner = null)
        {
            // Multi-select prompts go through the single-choice one, so at most one item is
            // picked. Preselection and allow_multiselect are ignored.
            var result = ShowChooseFromListForm(form_caption, frame_caption, available_items, null, out string selected_item, list_tooltip, owner);
            // On cancel this is a one-element sequence holding null, not an empty one.
            selected_items = new[] { selected_item };
            return result;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IWin32Window owner = null)
        {
            var result = ShowChooseFromListForm(form_caption, frame_caption, available_items, null, out string selected_item, list_tooltip, owner);
            // On cancel IndexOf(null) gives -1, so the result is { -1 }.
            selected_indices = new[] { Offered.IndexOf(selected_item) };
            return result;
        }

        /// <summary>
        /// Any path that reaches a message box fails with NotSupportedException.
        /// </summary>
        public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IWin32Window owner = null) => throw new NotSupportedException();
    }

    /// <summary>The host's progress display, which only keeps its closing message.</summary>
    internal sealed class Progress : IProgressItems, IProgressItem
    {
        public string Completed { get; private set; }

        public string StatusMessage { get; set; }

        public int StatusValue { get; set; }

        public int StatusMax { get; set; }

        /// <summary>
        /// The run is never reported as cancelled.
        /// </summary>
        public bool UserCancelled => false;

        /// <summary>
        /// Every item created is this same object, so all items share one StatusValue and one
        /// Completed.
        /// </summary>
        public IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0) => this;

        public IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, IWin32Window owner) => this;

        /// <summary>
        /// Only the value is kept; the status text is dropped.
        /// </summary>
        public void Update(string status, int value) => StatusValue = value;

        public void Complete(string message) => Completed = message;

        public void Dispose()
        {
        }
    }
}
