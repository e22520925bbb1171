/*
 * Tests that run the Authority plugin's window-showing jobs as the host does, against the AuthDRIX
 * module data the constructor writes. Connect starts the plugin through a LoggingHost. Browse and
 * Edit then call the connection's KFI handler, with field parameters given as id, value pairs. The
 * answering user is AsUser: a background thread that waits for matching open forms and posts
 * clicks or edits to them. Each test therefore starts AsUser before the job, whose call returns
 * with the outcome of those windows. Results are checked through the returned code, the ref and
 * out values, and the host's log.
 */
namespace PriraTor.Tests.Framework.Authority
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using AuthorityPlugin;
    using AuthorityPlugin.Forms;
    using PriraTor.Interfaces;
    using PriraTor.Plugins.Authority.Library;
    using PriraTor.PluginUtils.Common;
    using PriraTor.Tests.Framework.PluginUtils;
    using Xunit;

    /// <summary>
    /// The Authority plugin on the AuthDRIX stand-ins, as the host runs it. Its enquiries and forms are answered by a
    /// user thread; AUTHDRIX_DATA is the process's, so these tests run alone with the other form tests. Only the jobs
    /// that show a window are here (the PluginHost runs without one): the others run through it in
    /// tests/PriraTor.Tests/Plugins/Authority.
    /// </summary>
    [Collection(FormsCollection.Name)]
    public class AuthorityPluginTests
    {
        /// <summary>
        /// Used both as the LinkModules input for Choose Links and as the value the module editor
        /// must produce.
        /// </summary>
        private const string PropertyModule = "<Modules><Module Name=\"Property\" ProgAlias=\"AUPRPARC\" DataField=\"ASS_NUM\" DescriptionFormat=\"[ASS_NUM] [ADDRESS]\" /></Modules>";

        private readonly LoggingHost _host = new LoggingHost();
        private readonly Connection _connection = new Connection();

        public AuthorityPluginTests()
        {
            // Sends the plugin's XDG config lookups to the folder the settings tests use.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", PluginSettingsTests.AppData);
            // Fresh module data for each test. NRENQ lists 101 (a person) then 202 (a company);
            // AUPRPARC lists A-0086 then A-0087. PickInEnquiry indexes count in that order.
            AuthDrix.UseModuleData();
        }

        /// <summary>The host's log as well as its user messages.</summary>
        private class LoggingHost : TestPluginHost, ILogging
        {
            public readonly List<string> Log = new List<string>();
            /// <summary>
            /// `new` hides the base method, but this class's ILogging maps to it, so messages
            /// logged through that interface land in Log.
            /// </summary>
            public new void LogPluginMessage(string log_message, PluginDebugLevel log_level) => Log.Add(log_message);
        }

        /// <summary>The connect job: initialise, then connect to the 6.10 client in 32-bit.</summary>
        private bool Connect()
        {
            return _host.Start(_connection, "ConnectionType", "6.10 and above", "SdkBitness", "32-bit");
        }

        /// <summary>The browse job: connect, then browse a field holding value and hidden with the field parameters given by ID.</summary>
        private int Browse(ref string value, ref string hidden, params string[] id_values)
        {
            Connect();
            IKFI kfi = ((IConnection)_connection).KFIHandler;
            var parameters = TestPluginHost.Values(kfi.FieldBrowseParameters, id_values);
            // BrowseField takes arrays by ref; a one-element array carries the field's value in,
            // and its first element is copied back to the caller.
            var values = new[] { value };
            var hidden_values = new[] { hidden };
            var result = kfi.BrowseField(ref parameters, ref values, ref hidden_values);
            value = values[0];
            hidden = hidden_values[0];
            return result;
        }

        /// <summary>The '...' job: connect, then edit the field parameter parameter_id, the others given by ID.</summary>
        private int Edit(string parameter_id, out string value_out, params string[] id_values)
        {
            Connect();
            IKFI kfi = ((IConnection)_connection).KFIHandler;
            var parameters = TestPluginHost.Values(kfi.FieldBrowseParameters, id_values);
            value_out = null;
            return kfi.EditCustomParameter(parameter_id, ref parameters, ref value_out);
        }

        /// <summary>
        /// A user working through the windows in turn: each step waits for a shown window it applies to, then acts
        /// on it (posted, so that the act may open a dialog of its own).
        /// </summary>
        private static void AsUser(params (Func<Form, bool> applies, Action<Form> act)[] steps)
        {
            new Thread(() =>
            {
                foreach (var (applies, act) in steps)
                {
                    Form form;
                    // Polls every 100 ms for the most recently opened shown form that fits the
                    // step. There is no time limit; being a background thread, it does not keep
                    // the process alive.
                    while ((form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.IsHandleCreated && f.Visible && applies(f))) == null)
                    {
                        Thread.Sleep(100);
                    }
                    // BeginInvoke runs the act on the form's own thread without waiting, so an act
                    // that opens a modal dialog does not stall this thread.
                    form.BeginInvoke(act, form);
                    // Gives the act time to take effect before the next step's search. A later
                    // step matching the same form type, as in Choose Links, still needs its own
                    // condition to skip the earlier state.
                    Thread.Sleep(300);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Depth first through every nested control, not just the form's direct children.
        /// </summary>
        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Text must match exactly, including the &amp; mnemonic; First throws if no such button
        /// exists.
        /// </summary>
        private static void Click(Form form, string button_text) => All(form).OfType<Button>().First(b => b.Text == button_text).PerformClick();

        /// <summary>In the stand-in's enquiry window, picks record index, or cancels with -1.</summary>
        private static (Func<Form, bool>, Action<Form>) PickInEnquiry(int index)
        {
            return (f => f.Name == "AuthDRIX", f =>
            {
                // With -1 nothing is selected and Cancel is clicked.
                if (index >= 0) All(f).OfType<ListView>().Single().Items[index].Selected = true;
                Click(f, index >= 0 ? "OK" : "Cancel");
            });
        }

        [Fact]
        public void ChooseNarLinkSetsThePersonPickedAsDescriptionAndNrKey()
        {
            AsUser(PickInEnquiry(0));
            string value = "", hidden = "";

            Assert.Equal(1, Browse(ref value, ref hidden, "EnquiryFunction", "Choose NAR Link For HP TRIM"));

            // Record 101: GivenNames joins NAM_GV1 and NAM_GV2 as "John Paul"; the hidden key is
            // "NR" plus NAR_NUM.
            Assert.Equal("IdNumber||101||Surname||Smith||GivenNames||John Paul||Initials||JP||Type||PERSON", value);
            Assert.Equal("NR101", hidden);
        }

        [Fact]
        public void ChooseNarLinkWithLocationDetailsAppendsACompanyWithoutPersonFields()
        {
            string question = null;
            AsUser(PickInEnquiry(1), (f => f is CustomMessageBox, f =>
            {
                question = All(f).OfType<Label>().Single().Text;
                Click(f, "&Append To");
            }));
            // A filled field makes the plugin ask before changing it. Append To keeps the old
            // entry and adds the new one after "|||", in both value and hidden.
            string value = "IdNumber||101", hidden = "NR101";

            Assert.Equal(1, Browse(ref value, ref hidden, "EnquiryFunction", "Choose NAR Link For HP TRIM",
                "NarDetails", "IdNumber || [NAR_NUM] ||| Surname || [NAM_FAM] [CMP_NME] ||| GivenNames || [NAM_GV1] ||| HONORIFIC || [NAM_HON] ||| TITLE || [NAM_TTL]"));

            Assert.Equal("This field already contains a value:", question);
            // Record 202 has no NAM_FAM, so Surname takes CMP_NME. The appended entry carries
            // IdNumber, Surname and TYPE only.
            Assert.Equal("IdNumber||101|||IdNumber||202||Surname||Acme Pty Ltd||TYPE||COMPANY", value);
            Assert.Equal("NR101|||NR202", hidden);
        }

        [Fact]
        public void ChooseNarLinkCancelledAtTheAppendQuestionLeavesTheField()
        {
            // Cancel at the append question must leave both value and hidden as they were.
            AsUser(PickInEnquiry(0), (f => f is CustomMessageBox, f => Click(f, "&Cancel")));
            string value = "IdNumber||202", hidden = "NR202";

            Browse(ref value, ref hidden, "EnquiryFunction", "Choose NAR Link For HP TRIM");

            Assert.Equal("IdNumber||202", value);
            Assert.Equal("NR202", hidden);
        }

        [Fact]
        public void CancellingTheEnquiryLeavesTheField()
        {
            AsUser(PickInEnquiry(-1));
            string value = "IdNumber||101", hidden = "NR101";

            Assert.Equal(0, Browse(ref value, ref hidden, "EnquiryFunction", "Choose NAR Link For HP TRIM"));

            Assert.Equal("NR101", hidden);
            // A cancelled enquiry returns 0 and is reported only through the host's log, which
            // LoggingHost keeps.
            Assert.Contains("User canceled dialog, or the dialog failed to display. Result=0", _host.Log);
        }

        [Fact]
        public void ChooseNarLinkWithLocationDetailsTheRecordPickedLeavesBlank_IsCancelled()
        {
            AsUser(PickInEnquiry(1));
            string value = "IdNumber||101", hidden = "NR101";

            // Record 202 has no NAM_FAM, so these details come out blank, and the job returns 0
            // with the field unchanged.
            Assert.Equal(0, Browse(ref value, ref hidden, "EnquiryFunction", "Choose NAR Link For HP TRIM", "NarDetails", "Surname || [NAM_FAM]"));

            Assert.Equal("NR101", hidden);
        }

        [Fact]
        public void ChooseLinksAddsTheRecordPickedInAModuleToTheFieldsLinks()
        {
            // Add opens the enquiry and record 1 is picked. OK is clicked only once the list holds
            // two links, the old one and the new one.
            AsUser((f => f is ChooseLinks_Form, f => Click(f, "&Add")),
                PickInEnquiry(1),
                (f => f is ChooseLinks_Form && All(f).OfType<ListView>().Single().Items.Count == 2, f => Click(f, "OK")));
            string value = "Old link", hidden = "A-0001,";

            Assert.Equal(1, Browse(ref value, ref hidden, "EnquiryFunction", "Choose Links", "LinkModules", PropertyModule));

            // Record A-0087's address "1 High\r\nSt" appears on one line as "1 High St". The
            // hidden list gains "A-0087," after the existing "A-0001,".
            Assert.Equal("Old link || A-0087 1 High St", value);
            Assert.Equal("A-0001,A-0087,", hidden);
        }

        [Fact]
        public void EditingLinkModulesGivesTheModulesEntered()
        {
            AsUser((f => f is ConfigureModules_Form, f =>
            {
                // The columns map, in order, to the Name, ProgAlias, DataField and
                // DescriptionFormat attributes of PropertyModule.
                All(f).OfType<DataGridView>().Single().Rows.Add("Property", "AUPRPARC", "ASS_NUM", "[ASS_NUM] [ADDRESS]");
                Click(f, "OK");
            }));

            Assert.Equal(1, Edit("LinkModules", out var value_out));

            Assert.Equal(PropertyModule, value_out);
        }

        [Fact]
        public void EditingLocationDetailsGivesTheConfiguredFieldsFilled()
        {
            var config = Path.Combine(TestPaths.NewFolder(), "locations.xml");
            File.WriteAllText(config, "<Locations><Field Name=\"IdNumber\" /><Field Name=\"Surname\" /><Field Name=\"GivenNames\" /></Locations>");
            AsUser((f => f is ConfigureLocations_Form, f =>
            {
                var grid = All(f).OfType<DataGridView>().Single();
                // The expected result shows row 1 is IdNumber's. The existing Surname entry stays
                // first, and IdNumber is appended after "|||".
                grid.Rows[1].Cells[1].Value = "[NAR_NUM]";
                Click(f, "OK");
            }));

            Assert.Equal(1, Edit("NarDetails", out var value_out, "NarConfigPath", config, "NarDetails", "Surname || [NAM_FAM] [CMP_NME]"));

            Assert.Equal("Surname || [NAM_FAM] [CMP_NME] ||| IdNumber || [NAR_NUM]", value_out);
        }
    }
}
