/*
 * Sets up the shared search dialog for vendors, searched by name, and adds the ability to create a
 * vendor from inside the dialog. ShowDialog stores the accounts payable API and turns on the add
 * button. Clicking add later uses that API to open AddVendor_Form, reads back the new vendor, and
 * appends the matching summary to the results with it selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    internal class VendorSearch_Form : BaseSearch_Form
    {
        /// <summary>
        /// Set only by ShowDialog and read by the add handler, so add works only after that
        /// overload has been called.
        /// </summary>
        private AccountsPayableApi _accountsPayableApi;

        private IContainer components;

        protected override IList<SearchField> SearchFields
        {
            get
            {
                return new List<SearchField>
                {
                    new SearchField("VendorName", "Vendor Name", FieldDataTypes.String)
                };
            }
        }

        protected override IList<DisplayMember> DisplayMembers
        {
            get
            {
                return new List<DisplayMember>
                {
                    new DisplayMember("VendorName", "Name"),
                    new DisplayMember("CustomerNumber", "Customer Number"),
                    new DisplayMember("UiDefinedId", "Vendor ID"),
                    new DisplayMember("BalanceDue", "Balance Due"),
                };
            }
        }

        public VendorSearch_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the API for the add handler, shows the add button, then hands the remaining
        /// arguments to the generic base dialog typed to VendorSummary, which fills the selection.
        /// </summary>
        public DialogResult ShowDialog(
            IContext context,
            AccountsPayableApi accounts_payable_api,
            ISetting form_position,
            IWin32Window owner,
            string title,
            SearchDelegate search_handler,
            bool allow_refresh,
            IEnumerable<object> initial_search_results,
            out VendorSummary selection
            )
        {
            _accountsPayableApi = accounts_payable_api;
            ShowAddButton = true;
            return ShowDialog<VendorSummary>(context, form_position, owner, title, search_handler, allow_refresh, initial_search_results, out selection);
        }

        protected override void OnAddButtonClick()
        {
            UseWaitCursor = true;
            // Disabling the form stops repeat clicks while the add dialog and the blocking lookups
            // run.
            Enabled = false;
            try
            {
                using (var form = new AddVendor_Form())
                {
                    int new_id;
                    // Lookups run only when the add dialog returns OK and reports the new vendor's
                    // ID.
                    if (form.ShowDialog(Context, _accountsPayableApi, this, out new_id) == DialogResult.OK)
                    {
                        Context.LogDebugMessage(Sdk.Core.LogLevel.DEBUG, string.Format("Getting vendor summary by id: {0}", new_id));
                        // Result blocks until the call completes, and a failure surfaces as an
                        // exception caught below.
                        var vendor_detail = _accountsPayableApi.GetVendorAsync(new_id).Result;
                        // The new vendor's name and UI-defined ID are taken from its details to
                        // find its summary entry in the vendor list.
                        var collection = _accountsPayableApi.VendorListAsync(null, 1, vendor_detail.VendorName, null, vendor_detail.UiDefinedId).Result;
                        // If nothing matches, the results list is left unchanged.
                        if (collection.Count > 0)
                        {
                            AppendSearchResultAndSelect(collection.Value[0]);
                        }
                    }

                }

            }
            catch (System.Exception ex)
            {
                // The error is logged and not rethrown, so the search dialog stays open.
                Context.LogException(Sdk.Core.LogLevel.ERROR, ex, false);
            }
            finally
            {
                // Runs on every path, so the cursor and the form's enabled state are always
                // restored.
                UseWaitCursor = false;
                Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "SupplierSearch_Form";
        }
    }
}
