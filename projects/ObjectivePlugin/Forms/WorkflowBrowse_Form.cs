/*
 * A modal dialog that gathers the workflows that start automatically on the given object types and
 * lets the user pick one, along with slip details: owner, title prefix and comment. For each type
 * string the type id is taken from the string or looked up by name, its workflows are fetched and
 * the rows are merged without duplicate ids. The owner starts as the current user and can be
 * changed only through a users-only browse dialog. All outputs are filled after ShowDialog returns
 * and are empty unless OK was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObjectivePlugin.Objective;
using ObjectivePlugin.Plugin;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// Picks a workflow that starts on objects of the given types, with the slip's owner (the current user unless
    /// another is browsed for), title prefix and comment.
    /// </summary>
    internal class WorkflowBrowse_Form : BaseForm
    {
        /// <summary>
        /// Single selection, so SelectedItems[0] is the only pick read back.
        /// </summary>
        private readonly ListView _workflows = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        /// <summary>
        /// Read-only so the owner changes only through the "..." browse, keeping _ownerId and the
        /// shown name together.
        /// </summary>
        private readonly TextBox _ownerBox = new TextBox { ReadOnly = true, Width = 300 };
        private readonly Button _ownerButton = new Button { Text = "...", Width = 30 };
        private readonly TextBox _titleBox = new TextBox { Width = 335 };
        private readonly TextBox _commentBox = new TextBox { Width = 335 };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        /// <summary>
        /// Id of the slip owner whose name _ownerBox shows.
        /// </summary>
        private string _ownerId;

        internal WorkflowBrowse_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "WorkflowBrowse_Form";
            Text = "Select a Workflow";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(440, 360);
            var slip = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 100 };
            slip.Controls.AddRange(new Control[]
            {
                new Label { Text = "Owner", Width = 80 }, _ownerBox, _ownerButton,
                new Label { Text = "Title prefix", Width = 80 }, _titleBox,
                new Label { Text = "Comment", Width = 80 }, _commentBox
            });
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            // Added last, buttons is docked first and sits at the bottom edge; slip, also Bottom,
            // stacks above it and the Fill list takes the rest.
            Controls.Add(_workflows);
            Controls.Add(slip);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancel;
            _workflows.Columns.Add("Workflow", 300);
            _workflows.Columns.Add("Object ID", 100);
            _workflows.SelectedIndexChanged += (s, e) => _okButton.Enabled = _workflows.SelectedItems.Count > 0;
        }

        /// <summary>
        /// workflow_object_types: object type names (or "name -obj$ID id" strings). OK with the picked workflow and
        /// the slip details; action_message says why no workflow could be offered.
        /// </summary>
        internal DialogResult ShowObjectiveWorkflowBrowseForm(string[] workflow_object_types, Objective_Class objective_handler, out string workflow_id,
            out string workflow_name, out string slip_owner, out string slip_owner_name, out string slip_title_prefix, out string slip_comment, out string action_message)
        {
            var workflows = new List<ListViewItem>();
            // A null array counts as empty, and blank entries are skipped.
            foreach (var type in (workflow_object_types ?? new string[0]).Where(t => !string.IsNullOrWhiteSpace(t)))
            {
                // A type string may carry its own id; when it does not, the id is looked up from
                // the name.
                ObjectiveHelper.SplitObjectIDString(type.Trim(), out string type_name, out string type_id);
                type_id = string.IsNullOrEmpty(type_id) ? objective_handler.GetObjectTypeIdByName(type_name) : type_id;
                // A type whose lookup fails adds no workflows.
                if (objective_handler.GetAutoStartWorkflows(type_id, out string[] names, out string[] ids))
                {
                    // Names and ids are paired by position; rows whose id is empty are dropped.
                    workflows.AddRange(ids.Select((id, i) => new ListViewItem(new[] { names[i], id })).Where(w => w.SubItems[1].Text != ""));
                }
            }
            // Rows are merged by id with the first one kept, so a workflow that starts on two of
            // the types, e.g. for "Document" and "File", is listed once.
            _workflows.Items.AddRange(workflows.GroupBy(w => w.SubItems[1].Text).Select(g => g.First()).ToArray());
            // Set whether or not the dialog is then accepted; it lists the type strings as they
            // were passed.
            action_message = _workflows.Items.Count == 0 ? "No workflows start on objects of type " + string.Join(", ", workflow_object_types ?? new string[0]) : "";

            // Owner defaults to the signed-in user, shown by name.
            _ownerId = objective_handler.CurrentUserID;
            _ownerBox.Text = objective_handler.GetObjectNameUsingID(_ownerId);
            _ownerButton.Click += (s, e) =>
            {
                var form = new GroupUserBrowse_Form(_pluginSettings, _pluginLogger);
                // Only an OK from the users-only browse replaces the owner; cancelling keeps the
                // previous one.
                if (form.ShowObjectiveGroupUserBrowseForm("", ObjectiveHelper.GroupUserBrowseMode_Enum.UsersOnly, objective_handler, out string id, out string name) == DialogResult.OK)
                {
                    _ownerId = id;
                    _ownerBox.Text = name;
                }
            };

            var result = ShowDialog();
            var picked = result == DialogResult.OK ? _workflows.SelectedItems[0] : null;
            workflow_id = picked?.SubItems[1].Text ?? "";
            workflow_name = picked?.Text ?? "";
            // Slip details are returned only with a picked workflow, otherwise empty.
            slip_owner = picked != null ? _ownerId : "";
            slip_owner_name = picked != null ? _ownerBox.Text : "";
            slip_title_prefix = picked != null ? _titleBox.Text : "";
            slip_comment = picked != null ? _commentBox.Text : "";
            return result;
        }
    }
}
