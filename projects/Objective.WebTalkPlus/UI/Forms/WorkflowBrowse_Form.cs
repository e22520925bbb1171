/*
 * Shows a modal dialog that collects the settings for a new workflow slip: object type, published
 * workflow, owner, title prefix and comment. ShowObjectiveWorkflowBrowseForm stores the configured
 * object types and shows the form through the window manager. On load the types are listed and the
 * current user becomes the only owner choice. Changing the object type looks up its type
 * definition and fetches published workflows for it, and choosing a workflow enables the slip
 * controls and Save. Save turns the selected combo box indexes into ids through parallel arrays,
 * builds CreateWorkflowSlipOptions and closes with OK. Only an OK result returns those options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using Microsoft.Extensions.Logging;
using System.Linq;
using PriraTor.ObjectiveEcmApi;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Options;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms
{
    internal partial class WorkflowBrowse_Form : Form
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        private readonly EcmHttpClient _objectiveClient;

        /// <summary>
        /// Set on each show call from the form settings. SetupForm reads element 0, which is why
        /// the show method rejects a null or empty list first.
        /// </summary>
        private IList<string> _workflowObjectTypes;
        private CreateWorkflowSlipOptions _slipCreationOptions;
        /// <summary>
        /// _slipOwnerIds and _slipOwnerNames are parallel, so item i of SlipOwner_ComboBox maps to
        /// _slipOwnerIds[i].
        /// </summary>
        private string[] _slipOwnerIds;
        private string[] _slipOwnerNames;
        /// <summary>
        /// Index-aligned with the items of Workflow_ComboBox, because both are built from the same
        /// workflow list in the same order.
        /// </summary>
        private string[] _workflowIds;

        public WorkflowBrowse_Form(
            ILogger logger,
            IWindowManager window_manager,
            EcmHttpClient objective_client)
        {
            _logger = logger;
            _windowManager = window_manager;
            _objectiveClient = objective_client;

            InitializeComponent();
        }

        /// <summary>
        /// Returns Abort with null options when no object types are configured, without showing the
        /// form.
        /// </summary>
        public (DialogResult, CreateWorkflowSlipOptions) ShowObjectiveWorkflowBrowseForm(
            WorkflowBrowseFormSettings form_settings,
            IntPtr owner_handle)
        {
            // Cleared so each showing starts without options; only Save_Button_Click sets them.
            _slipCreationOptions = null;
            _workflowObjectTypes = form_settings.WorkflowObjectTypes;
            if (_workflowObjectTypes == null || !_workflowObjectTypes.Any())
            {
                MessageBox.Show(
                    new SimpleNativeWindow(owner_handle),
                     "Unable to setup workflow form. Please specify Workflow Object Types for this KFI Field.",
                     "",
                      MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                return (DialogResult.Abort, null);
            }

            _logger.LogInformation("Showing Objective Workflow Browse Form");

            var result = _windowManager.ShowDialog(
                this,
                form_settings.FormPosition,
                owner_handle);

            _logger.LogInformation("Objective Workflow Browse Form closed. Result={0}", result);

            // Cancel or any other non-OK result yields null options, even if Save had built some.
            return result == DialogResult.OK ? (result, _slipCreationOptions) : (result, null);
        }

        private async void WorkflowBrowseForm_Load(
            object sender,
            EventArgs e)
        {
            await SetupForm();
        }

        private async Task SetupForm()
        {
            try
            {
                this.SetWaitCursor();

                Text = "PriraTor - Insert Objective Workflow Item";

                _logger.LogInformation("Setting up workflow lists");

                // The list holds the configured types and the first one is picked; index 0 exists
                // because empty lists were rejected before showing.
                ObjectType_ComboBox.FillComboBox(_workflowObjectTypes.ToArray());
                ObjectType_ComboBox.SafeComboBoxTextSelect(_workflowObjectTypes[0]);

                _slipOwnerIds = new string[1];
                _slipOwnerNames = new string[1];

                // If this lookup throws, the warning is logged and the owner list stays empty.
                // SelectedIndex then stays -1 and Save passes a null Owner.
                var user = await _objectiveClient.GetCurrentUserAsync();

                _slipOwnerIds[0] = user.Id;
                _slipOwnerNames[0] = user.Name;

                SlipOwner_ComboBox.FillComboBox(_slipOwnerNames);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                this.SetDefaultCursor();
            }
        }

        private async void ObjectType_ComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // The prefix is overwritten with the type name on every type change, replacing
            // anything the user typed.
            SlipTitlePrefix_TextBox.Text = ObjectType_ComboBox.Text;
            await UpdateWorkflowComboBox();
        }

        private async Task UpdateWorkflowComboBox()
        {
            try
            {
                this.SetWaitCursor();

                var object_type = ObjectType_ComboBox.Text;

                var object_definition_repo = new TypeDefinitionRepository(_objectiveClient);

                // When no definition is found, the null-conditional leaves CaseObjectType null.
                var object_definition = await object_definition_repo.GetDefinitionByName(object_type);

                var get_workflows_options = new GetWorkflowsOptions
                {
                    CaseObjectType = object_definition?.Id,
                    HasPublished = true
                };

                var workflows = await _objectiveClient.GetWorkflowsAsync(get_workflows_options);

                // When no workflows come back, the combo box and _workflowIds keep the entries
                // from the previous type.
                if (workflows.Any())
                {
                    _workflowIds = workflows.Select(x => x.Id).ToArray();
                    var workflow_names = workflows.Select(x => x.Name).ToArray();
                    if (workflow_names.Any())
                    {
                        Workflow_ComboBox.FillComboBox(workflow_names);
                        Workflow_ComboBox.SafeComboBoxTextSelect(workflow_names[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                this.SetDefaultCursor();
            }
        }

        private void Workflow_ComboBox_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            EnableSlipControls();
        }

        private void EnableSlipControls()
        {
            // SelectedIndex is -1 when nothing is chosen. The owner, prefix and comment groups and
            // Save start disabled in the designer and stay so until a workflow is selected.
            var workflow_selected = Workflow_ComboBox.SelectedIndex > -1;

            ChangeSlipOwner_GroupBox.Enabled = workflow_selected;
            AddSlipTitlePrefix_GroupBox.Enabled = workflow_selected;
            AddSlipComment_GroupBox.Enabled = workflow_selected;
            Save_Button.Enabled = workflow_selected;
        }

        private void Save_Button_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                this.SetWaitCursor();

                if (Workflow_ComboBox.SelectedIndex > -1)
                {
                    // The selected index works as an index into _workflowIds because of the
                    // parallel ordering kept by UpdateWorkflowComboBox.
                    var workflow_ref = new WorkflowRef(
                        _workflowIds[Workflow_ComboBox.SelectedIndex],
                        Workflow_ComboBox.Text);

                    // Stays null when no owner is selected, for example after the current-user
                    // lookup failed.
                    SlipOwnerRef owner_ref = null;

                    if (SlipOwner_ComboBox.SelectedIndex > -1)
                    {
                        owner_ref = new SlipOwnerRef(
                            _slipOwnerIds[SlipOwner_ComboBox.SelectedIndex],
                            SlipOwner_ComboBox.Text);
                    }

                    _slipCreationOptions = new CreateWorkflowSlipOptions
                    {
                        Workflow = workflow_ref,
                        Owner = owner_ref,
                        NamePrefix = SlipTitlePrefix_TextBox.Text,
                        Comment = SlipComment_TextBox.Text
                    };

                    // Setting OK is what lets ShowObjectiveWorkflowBrowseForm return the options
                    // just built.
                    DialogResult = DialogResult.OK;

                    Close();
                }
                else
                {
                    // Save is normally disabled without a workflow selection, so this branch
                    // covers the remaining case.
                    ShowUserWarning("Please select a Workflow");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, ex.ToString());
            }
            finally
            {
                this.SetDefaultCursor();
            }
        }

        private void ShowUserWarning(
            string message)
        {
            MessageBox.Show(
                this,
                message,
                string.Empty,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
