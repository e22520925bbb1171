/*
 * Collects a new vendor's details and creates the vendor through the accounts payable API.
 * ShowDialog stores the context and API client, then shows the form through DialogHelper with
 * SetupForm as the setup callback. Save checks the name, then CreateVendor sends the request; on
 * success it records the new id and closes with OK. ShowDialog then hands that id back through its
 * out parameter, which stays 0 if the user cancels or the create fails.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Common;
using CreateVendorVendorType = PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable.CreateVendorVendorType;
using CreateVendorVendorStatus = PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable.CreateVendorVendorStatus;
using LogLevel = PriraTor.Connectors.Sdk.Core.LogLevel;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
	public partial class AddVendor_Form : Form
	{
		private IContext _context;
		private AccountsPayableApi _accountsPayableApi;
		/// <summary>
		/// Reset to 0 at the start of each ShowDialog call and set only after a successful create.
		/// </summary>
		private int _newVendorId;

		public AddVendor_Form()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IContext context,
			AccountsPayableApi accounts_payable_api,
			IWin32Window owner,
			out int vendor_id)
		{
			_context = context;
			_accountsPayableApi = accounts_payable_api;
			_newVendorId = 0;

			DialogResult result = DialogHelper.ShowDialog(context, this, owner,
				WindowStartupLocation.CenterOwner, default, SetupForm);

			vendor_id = _newVendorId;

			return result;
		}

		/// <summary>
		/// Pairs display text with an API enum value: the combo boxes show Name through
		/// DisplayMember, and CreateVendor casts Value back to the matching enum type.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private class ComboBoxItem
		{
			public ComboBoxItem(string name, object value)
			{
				Name = name;
				Value = value;
			}

			public string Name { get; }

			public object Value { get; }
		}

		/// <summary>
		/// Fills the three drop-down lists and sets the defaults: Organization, Active, Check and
		/// "One payment for all invoices". It always returns true.
		/// </summary>
		public bool SetupForm()
		{
			Individual_RadioButton.Checked = false;
			Organization_RadioButton.Checked = true;

			var statuses = new List<ComboBoxItem>();
			statuses.Add(new ComboBoxItem("Active", CreateVendorVendorStatus.Active));
			statuses.Add(new ComboBoxItem("Inactive", CreateVendorVendorStatus.Inactive));
			statuses.Add(new ComboBoxItem("On hold", CreateVendorVendorStatus.OnHold));
			Status_ComboBox.DisplayMember = nameof(ComboBoxItem.Name);
			Status_ComboBox.DataSource = statuses;
			Status_ComboBox.SelectedItem = statuses[0];

			var methods = new List<ComboBoxItem>();
			methods.Add(new ComboBoxItem("Check", VendorPaymentDefaultPaymentMethod.Check));
			methods.Add(new ComboBoxItem("Electronic funds transfer", VendorPaymentDefaultPaymentMethod.EFT));
			methods.Add(new ComboBoxItem("Bank draft", VendorPaymentDefaultPaymentMethod.BankDraft));
			PaymentMethod_ComboBox.DisplayMember = nameof(ComboBoxItem.Name);
			PaymentMethod_ComboBox.DataSource = methods;
			PaymentMethod_ComboBox.SelectedItem = methods[0];

			var options = new List<ComboBoxItem>();
			options.Add(new ComboBoxItem("One payment per invoice", VendorPaymentDefaultPaymentOption.OnePerInvoice));
			options.Add(new ComboBoxItem("One payment for all invoices", VendorPaymentDefaultPaymentOption.OneForAll));
			PaymentOption_ComboBox.DisplayMember = nameof(ComboBoxItem.Name);
			PaymentOption_ComboBox.DataSource = options;
			// Index 1 makes the second option, one payment for all invoices, the default.
			PaymentOption_ComboBox.SelectedItem = options[1];

			return true;
		}

		public bool ValidateFields()
		{
			// Hiding the label first clears an earlier error once the name has been entered. Only
			// null or empty fails, so a name of spaces passes.
			VendorNameRequired_Label.Visible = false;
			if (String.IsNullOrEmpty(VendorName_TextBox.Text))
			{
				VendorNameRequired_Label.Visible = true;
				VendorName_TextBox.Focus();
				return false;
			}

			return true;
		}

		public async void CreateVendor()
		{
			// The form is disabled while the request runs so Save can't start a second create; the
			// finally block re-enables it on both paths.
			Enabled = false;

			FormUtil.SetWaitCursor(this);

			try
			{
				var parameters = new CreateVendor();
				parameters.VendorName = VendorName_TextBox.Text;
				parameters.CustomerNumber = CustomerNumber_TextBox.Text;
				parameters.VendorType = Individual_RadioButton.Checked ? CreateVendorVendorType.Individual : CreateVendorVendorType.Organization;
				parameters.VendorStatus = (CreateVendorVendorStatus)((ComboBoxItem)Status_ComboBox.SelectedItem).Value;
				parameters.VendorPaymentDefault = new VendorPaymentDefault();
				parameters.VendorPaymentDefault.PaymentMethod = (VendorPaymentDefaultPaymentMethod)((ComboBoxItem)PaymentMethod_ComboBox.SelectedItem).Value;
				parameters.VendorPaymentDefault.PaymentOption = (VendorPaymentDefaultPaymentOption)((ComboBoxItem)PaymentOption_ComboBox.SelectedItem).Value;

				_context.LogDebugMessage(LogLevel.Debug, $"Creating vendor: VendorName={parameters.VendorName} CustomerNumber={parameters.CustomerNumber}");
				CreatedResultOfInt32 response   = await _accountsPayableApi.CreateVendorAsync(parameters);
				_context.LogDebugMessage(LogLevel.Debug, $"Successfully created vendor. Id={response.RecordId}");

				// If the response has no RecordId, .Value throws, and the exception is handled by
				// the catch below.
				_newVendorId = response.RecordId.Value;

				// DialogResult is set before Close so that ShowDialog returns OK and reports the
				// id just stored.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception exception)
			{
				_context.LogException(LogLevel.Error, exception);
				MessageBox.Show($"Create vendor failed - {exception.Message}", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Enabled = true;

				FormUtil.SetDefaultCursor(this);
			}
		}

		private void Save_Button_Click(object sender, EventArgs e)
		{
			if (!ValidateFields())
				return;

			// CreateVendor is async void, so this handler returns at once while the request is
			// still pending.
			CreateVendor();
		}

		private void Cancel_Button_Click(object sender, EventArgs e)
		{
			// _newVendorId is left at 0, so the caller receives no vendor id.
			DialogResult = DialogResult.Cancel;

			Close();
		}
	}
}
