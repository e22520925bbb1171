/*
 * Shows a modal list of workgroups for the user to pick one. On load it finds the scanner batch
 * named by the constructor argument, takes that batch's ManagedBy value as a parent id, and lists
 * the names of its visible child workgroups sorted by name. Refresh clears both services' caches
 * before repeating the lookup. Choosing an item sets DialogResult.OK and closes, after which
 * ShowForm returns the selected name.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.UI.Forms
{
    internal partial class RalroTroWorkgroupsBrowse_Form : Form
    {
        private readonly ILogger _logger;
        private readonly IWindowManager _windowManager;
        private readonly WindowPosition _windowPosition;
        private readonly ScannerBatchService _scannerBatchService;
        private readonly WorkgroupService _workgroupService;
        /// <summary>
        /// Name passed to ScannerBatchService.FindByName on every refresh.
        /// </summary>
        private readonly string _batchName;

        internal RalroTroWorkgroupsBrowse_Form(
            ILogger logger,
            IWindowManager window_manager,
            WindowPosition window_position,
            ScannerBatchService scanner_batch_service,
            WorkgroupService workgroup_service,
            string batch_name)
        {
            _logger = logger;
            _windowManager = window_manager;
            _windowPosition = window_position;
            _scannerBatchService = scanner_batch_service;
            _workgroupService = workgroup_service;
            _batchName = batch_name;

            InitializeComponent();
        }

        /// <summary>
        /// An OK result implies a selection, since SelectItemAndClose only sets OK when an item is
        /// selected. The first selected item is used, and MultiSelect is off so there is at most
        /// one. Any other result returns null.
        /// </summary>
        public (DialogResult DialogResult, string? SelectedDocumentType) ShowForm(nint owner_handle)
        {
            var dialog_result = _windowManager.ShowDialog(
                form: this,
                position: _windowPosition,
                owner_handle: owner_handle,
                fallback_startup_location: WindowStartupLocation.CenterOwner,
                manual_position: default,
                pre_show_event: SetupForm);

            if (dialog_result == DialogResult.OK)
            {
                return (DialogResult, Workgroups_ListView.SelectedItems[0].Text);
            }
            else
            {
                return (DialogResult, null);
            }
        }

        /// <summary>
        /// Passed as the pre-show callback; it sets the window title and returns true.
        /// </summary>
        private bool SetupForm()
        {
            Text = $@"PriraTor - Select Workgroup";
            return true;
        }

        /// <summary>
        /// As an async void event handler, it logs errors here instead of letting them reach a
        /// caller, and the finally block restores the cursor whether or not the refresh succeeded.
        /// It loads without clearing caches.
        /// </summary>
        private async void RalroTroWorkgroupsBrowse_Form_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.SetWaitCursor();
                await RefreshList(force_refresh: false);
                Workgroups_ListView.Focus();
            }
            catch (System.Exception ex)
            {
                _logger.LogError(ex, "Form load failed");
            }
            finally
            {
                this.SetDefaultCursor();
            }
        }

        private async System.Threading.Tasks.Task RefreshList(bool force_refresh)
        {
            try
            {
                Workgroups_ListView.Items.Clear();
                Workgroups_ListView.Columns[0].Width = -2; // auto-size first column.

                _logger.LogInformation("Refreshing RALROTRO worgroups list");

                // Clearing both caches sends the batch lookup and the workgroup search back to the
                // repositories. The batch cache is cleared too because its ManagedBy value chooses
                // which children are listed.
                if (force_refresh)
                {
                    _scannerBatchService.ClearCache();
                    _workgroupService.ClearCache();
                }

                var scanner_batch = await _scannerBatchService.FindByName(_batchName);
                // A missing, ambiguous, disabled or hidden batch throws from FindByName and lands
                // in the catch below, leaving the list empty.
                var workgroups = await _workgroupService.GetChildren(scanner_batch.ManagedBy);

                _logger.LogDebug("Sorting worgroups names");
                var workgroups_to_display = workgroups
                    .OrderBy(x => x.Name)
                    .Select(x => x.Name)
                    .ToArray();

                Workgroups_ListView.FillListView(ref workgroups_to_display, ignore_case: true, check_duplicates: false);

                _logger.LogDebug("Added items to list");
            }
            catch (System.Exception ex)
            {
                _logger.LogError(ex, "Refresh list failed");
                // Failures leave the cleared list empty and show the exception message to the
                // user.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DocumentType_ListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Select is only enabled while an item is selected, matching the guard in
            // SelectItemAndClose.
            Select_Button.Enabled = Workgroups_ListView.SelectedItems.Count > 0;
        }

        private void DocumentType_ListView_DoubleClick(object sender, System.EventArgs e)
        {
            SelectItemAndClose();
        }

        private void Select_Button_Click(object sender, System.EventArgs e)
        {
            SelectItemAndClose();
        }

        private void SelectItemAndClose()
        {
            // This guard stops a double-click or click without a selection from closing with OK,
            // which ShowForm relies on when it reads SelectedItems[0].
            if (Workgroups_ListView.SelectedItems.Count <= 0)
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Forces a refresh so the cached batch and workgroups are reloaded.
        /// </summary>
        private async void Refresh_Button_Click(object sender, System.EventArgs e)
        {
            await RefreshList(force_refresh: true);
        }
    }
}
