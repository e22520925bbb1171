/*
 * Shows the workflows that can be started and returns the one the user picks. Those are the flows
 * of FolderPath or, when FolderPath is empty, those of DomainName. The list is filled from the
 * form's Load event, so both properties must be set before the form is shown. Each row keeps its
 * FlowDefinition_Class in Tag, and Choose reads it back when OK is clicked; a flow that needs
 * start-up players first opens ChooseMember_Form. Only Choose sets DialogResult to OK, after
 * storing the name and start properties that the two getters return.
 */
using System.Windows.Forms;
using DorsaRix.Interfaces;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    /// <summary>
    /// Lets the user pick a workflow of the folder (its own and inherited ones), or of the domain without a folder,
    /// and the players of a flow that needs them.
    /// </summary>
    internal class CreateFlow_Form : BaseForm
    {
        private readonly Connection_Class _connection;
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        /// <summary>
        /// Both outputs stay empty unless Choose completes, so a cancelled dialog leaves empty
        /// strings.
        /// </summary>
        private string _valuesOut = "";
        private string _hiddenValuesOut = "";

        internal CreateFlow_Form(Connection_Class connection, string title) : base(connection.PluginSettings, connection.PluginLogger)
        {
            _connection = connection;
            Name = "CreateFlow_Form";
            Text = title;
            ClientSize = new System.Drawing.Size(360, 300);
            // OK starts disabled and has no DialogResult of its own: it is enabled only while a
            // row is selected, and the form closes with OK only when Choose sets DialogResult.
            var ok = new Button { Text = "OK", Enabled = false };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_listView);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            _listView.Columns.Add("Flow Name", 240);
            _listView.Columns.Add("Flow ID", 80);
            _listView.SelectedIndexChanged += (s, e) => ok.Enabled = _listView.SelectedItems.Count > 0;
            ok.Click += (s, e) => Choose();
            Load += (s, e) => LoadFlows();
        }

        internal string FolderPath { get; set; }

        internal string DomainName { get; set; }

        /// <summary>
        /// The chosen flow's name.
        /// </summary>
        internal string GetValuesOut() => _valuesOut;

        /// <summary>
        /// The chosen flow's start properties as "FlowID::userIds::groupIds".
        /// </summary>
        internal string GetHiddenValuesOut() => _hiddenValuesOut;

        private void LoadFlows()
        {
            var client = _connection.IXConnector;
            FlowDefinition_Class[] flows = null;
            // An empty or null FolderPath selects the domain call; either call fills flows through
            // ref and reports success as a bool.
            var ok = string.IsNullOrEmpty(FolderPath) ? client.GetDomainFlows(DomainName, ref flows) : client.GetFolderFlows(FolderPath, ref flows, true);
            // On failure the error is shown and the list stays empty, so OK is never enabled and
            // the user can only cancel.
            if (!ok)
            {
                MessageBox.Show("GetFlows Error: " + client.LastErrorMessage);
                return;
            }
            foreach (var flow in flows)
            {
                _listView.Items.Add(new ListViewItem(new[] { flow.Name, flow.DefinitionID.ToString() }) { Tag = flow });
            }
        }

        private void Choose()
        {
            // OK is enabled only with a selection, so item 0 exists; its Tag is the flow stored by
            // LoadFlows.
            var flow = (FlowDefinition_Class)_listView.SelectedItems[0].Tag;
            // These stay null when the flow needs no players and are passed as null into the start
            // properties.
            CoWorker_Class[] players = null;
            Group_Class[] groups = null;
            if (flow.RequiresStartUpPlayers)
            {
                using (var members = new ChooseMember_Form(_connection, "Select Workflow User(s)/Group(s)"))
                {
                    // Without players the flow can't start, so the list stays open.
                    if (members.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    players = members.SelectedCoWorkers;
                    groups = members.SelectedGroups;
                }
            }
            _valuesOut = flow.Name;
            _hiddenValuesOut = new FlowStartProperties_Class(flow, players, groups).ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
