/*
 * Loads workflow definitions when the form loads: from the folder when FolderPath is set,
 * otherwise from the library named by DomainName, so callers set those properties before showing
 * the form. Selecting a flow enables OK. The player list is enabled only for a flow that requires
 * start-up players, and the first time it is enabled while empty it is filled with co-workers and
 * the library's groups. GetFlowStartProperties then reads the selected flow and the ticked players
 * back out.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// Lists the workflows of the folder (its own and inherited ones), or of the library without a folder, and lets
    /// the user choose one; a flow that needs its players named lists the co-workers and the library's groups to tick.
    /// </summary>
    public class CreateFlow_Form : Form
    {
        private readonly IContext _context;
        private readonly ServiceClient _client;
        /// <summary>
        /// DisplayMember makes each FlowDefinition show as its Name.
        /// </summary>
        private readonly ListBox _flows = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
        /// <summary>
        /// Holds CoWorker and Group objects side by side; GetFlowStartProperties sorts the ticked
        /// ones back out by type.
        /// </summary>
        private readonly CheckedListBox _players = new CheckedListBox { Dock = DockStyle.Bottom, Height = 140, Enabled = false, CheckOnClick = true };

        public CreateFlow_Form(IContext context, ServiceClient client, string title)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));
            Name = "CreateFlow_Form";
            Text = title;
            ClientSize = new Size(360, 360);
            var ok = new Button { Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { _flows, _players, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
            _flows.SelectedIndexChanged += (s, e) =>
            {
                ok.Enabled = SelectedFlow != null;
                _players.Enabled = SelectedFlow?.RequiresStartUpPlayers == true;
                // A successful fill leaves the list non-empty, so players load once. After a
                // failed fill the list stays empty and is fetched again on the next such
                // selection.
                if (_players.Enabled && _players.Items.Count == 0)
                    LoadPlayers();
            };
            Load += (s, e) => LoadFlows();
        }

        public string FolderPath { get; set; }

        public string DomainName { get; set; }

        public string SelectedWorkflowName => SelectedFlow?.Name;

        private FlowDefinition SelectedFlow => _flows.SelectedItem as FlowDefinition;

        /// <summary>
        /// The chosen flow, with the ticked co-workers and groups when it needs its players named.
        /// </summary>
        public FlowStartProperties GetFlowStartProperties()
        {
            // Call only once a flow is chosen, as OK requires, because SelectedFlow is used
            // without a null check.
            var properties = new FlowStartProperties { FlowDefinitionId = SelectedFlow.DefinitionId };
            if (SelectedFlow.RequiresStartUpPlayers)
            {
                var ticked = _players.CheckedItems.Cast<object>().ToList();
                properties.PlayerIds = ticked.OfType<CoWorker>().Select(coworker => coworker.UserId).ToList();
                properties.GroupIds = ticked.OfType<Group>().Select(group => group.GroupId).ToList();
            }
            return properties;
        }

        private void LoadFlows()
        {
            // A null or empty FolderPath falls back to the library's flows.
            var result = string.IsNullOrEmpty(FolderPath) ? _client.GetDomainFlowsAsync(DomainName).GetAwaiter().GetResult() : _client.GetFolderFlowsAsync(FolderPath, true).GetAwaiter().GetResult();
            if (!result.Success)
            {
                _context.LogUserErrorMessage("Get workflows failed. " + result.ErrorMessage);
                return;
            }
            _flows.Items.AddRange(result.Value.ToArray());
        }

        private void LoadPlayers()
        {
            // Each item is labelled by its type: a co-worker shows as "User: " plus its user name,
            // and anything else is cast to Group.
            _players.Format += (s, e) => e.Value = e.ListItem is CoWorker coworker ? "User: " + coworker.UserName : "Group: " + ((Group)e.ListItem).GroupName;
            var coworkers = _client.GetCoWorkersAsync().GetAwaiter().GetResult();
            var groups = _client.GetDomainGroupsAsync(DomainName).GetAwaiter().GetResult();
            // Both lists must load, or neither is added. The co-workers' error message is logged
            // if there is one, otherwise the groups'.
            if (!coworkers.Success || !groups.Success)
            {
                _context.LogUserErrorMessage("Get workflow players failed. " + (coworkers.ErrorMessage ?? groups.ErrorMessage));
                return;
            }
            // Co-workers are listed before groups.
            _players.Items.AddRange(coworkers.Value.ToArray());
            _players.Items.AddRange(groups.Value.ToArray());
        }
    }
}
