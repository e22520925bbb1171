/*
 * Sends a scanned document and its invoice index data to the financials service through IUpload.
 * The constructor fixes the target fields and their defaults. BrowseStaticFieldValue offers
 * pickers for the ledger code and the creditor number. UploadDocument copies the filled field
 * values into an InvoiceDetails, uploads the file bytes and creates the invoice entry only if the
 * upload succeeded. No upload parameters or custom fields are offered.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using T1FinancialsPlugin.F1Services;
using Ledger_Item = T1FinancialsPlugin.F1Services.Ledger_Item;

namespace T1FinancialsPlugin
{
	class Upload_Class: IUpload
	{
		/// <summary>
		/// Built once in the constructor and handed out as the same array by
		/// GetBuiltinUploadFields.
		/// </summary>
		private UploadTargetField[] _fields;
		private Connection_Class _connection;

		/// <summary>
		/// Field names act both as the labels users see and as the case labels in UploadDocument
		/// and BrowseStaticFieldValue, so renaming one changes how its value is mapped.
		/// </summary>
		private const string FIELD_IMPORT_NAME				= "Import Name";
		private const string FIELD_DOCUMENT_ID				= "Document ID";
		private const string FIELD_IMAGE_FOLDER_NAME		= "Image Folder Name";
		private const string FIELD_INVOICE_NARRATIVE		= "Invoice Narrative";
		private const string FIELD_CREDITOR_NUMBER			= "Creditor Number";
		private const string FIELD_BUSINESS_REG_NBR			= "Business Registration Number";
		private const string FIELD_INVOICE_NUMBER			= "Invoice Number";
		private const string FIELD_INVOICE_DATE				= "Invoice Date";
		private const string FIELD_DUE_DATE					= "Due Date";
		private const string FIELD_INVOICE_AMOUNT			= "Invoice Amount";
		private const string FIELD_LEDGER_CODE				= "Ledger Code";
		private const string FIELD_CURRENCY_CODE			= "Currency Code";
		private const string FIELD_VAT_RATE_CODE			= "VAT Rate Code";
		private const string FIELD_VAT_RATE_AMOUNT			= "VAT Rate Amount";
		private const string FIELD_VAT_TYPE					= "VAT Type";
		private const string PROCESSING_GROUP				= "Processing Group";

		/// <summary>
		/// Same first-call flag as the KFI browser. The first browse on an instance returns 2
		/// without showing anything.
		/// </summary>
		private bool connected;
		/// <summary>
		/// The type names given to CreateField must come from this list, and GetUploadFieldTypes
		/// returns this same array.
		/// </summary>
		private string[] _fieldTypes = new string[] { "String", "Date", "Decimal" };

		public Upload_Class(Connection_Class connection)
		{
			_connection = connection;

			var helper = new PriraTor.Interfaces.Helper();

			_fields = new UploadTargetField[0];

			// The import name is not part of InvoiceDetails; it is passed separately to
			// CreateInvoiceEntry.
			var fld = helper.CreateField(FIELD_IMPORT_NAME, "F1.APINV", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_DOCUMENT_ID, "", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_IMAGE_FOLDER_NAME, "ATT_RTS", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_INVOICE_NARRATIVE, "", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			// Creditor number and ledger code are the only two fields created with the final flag
			// set, and they are the two that BrowseStaticFieldValue handles.
			fld = helper.CreateField(FIELD_CREDITOR_NUMBER, "", false, ref _fieldTypes, "String", false, false, 0, 0, true);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_BUSINESS_REG_NBR, "", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_INVOICE_NUMBER, "", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_INVOICE_DATE, "", false, ref _fieldTypes, "Date", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_DUE_DATE, "", false, ref _fieldTypes, "Date", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_INVOICE_AMOUNT, "", false, ref _fieldTypes, "Decimal", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_LEDGER_CODE, "AP", false, ref _fieldTypes, "String", false, false, 0, 0, true);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_CURRENCY_CODE, "AUD", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);

			fld = helper.CreateField(FIELD_VAT_TYPE, "I", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			fld = helper.CreateField(FIELD_VAT_RATE_CODE, "C", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
			// The default VAT rate is a decimal string, parsed by the special case in
			// UploadDocument.
			fld = helper.CreateField(FIELD_VAT_RATE_AMOUNT, "0.10", false, ref _fieldTypes, "Decimal", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);

			fld = helper.CreateField(PROCESSING_GROUP, "", false, ref _fieldTypes, "String", false, false, 0, 0, false);
			helper.AddField(ref _fields, ref fld);
		}

		#region IUpload Members

		bool IUpload.AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
		{
			return false;
		}

		int IUpload.BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
		{
			if (!connected)
			{
				connected = true;
				return 2;
			}

			switch (field_name)
			{
				case FIELD_LEDGER_CODE:
				{
					Ledger_Item[] items = null;
					Ledger_Item item = null;
					// The picker opens only when GetLedgers succeeds. The chosen item's ChartName,
					// not its ledger name, becomes the field value.
					if (_connection.FinancialsProxy.GetLedgers(out items))
					{
						using (var dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
						{
							if (dialog.ShowDialog(SettingStores.PluginUpload, "Select a ledger", new[] {"ChartName", "LedgerName"}, new[] {"Chart Name", "Ledger Name"}, items, out item) == DialogResult.OK)
							{
								field_value = item.ChartName;
								return 1;
							}
						}
					}
					break;
				}
				case FIELD_CREDITOR_NUMBER:
				{
					using (var dialog = new AccountNumber_Form(_connection.Settings, _connection.Logger))
					{
						// The creditor picker always uses the fixed "GL" ledger and "GENCA"
						// processing group, which are also the KFI browser's defaults. It writes
						// the choice straight into field_value.
						if (dialog.ShowDialog(SettingStores.PluginUpload, _connection.FinancialsProxy, "GL", "GENCA", ref field_value) == DialogResult.OK)
						{
							return 1;
						}
					}
					break;
				}
			}
			// Other fields, a failed ledger fetch or a cancelled dialog return 0.
			return 0;
		}

		/// <summary>
		/// No custom parameters exist, so there is nothing to edit.
		/// </summary>
		int IUpload.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
		{
			return 0;
		}

		int IUpload.GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
		{
			upload_fields = _fields;
			return 1;
		}

		/// <summary>
		/// Custom fields are not supported, and custom_fields is left unchanged.
		/// </summary>
		int IUpload.GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
		{
			return 0;
		}

		int IUpload.GetUploadFieldTypes(ref string[] upload_field_types)
		{
			upload_field_types = _fieldTypes;
			return 1;
		}

		bool IUpload.UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
		{
			var invoice_details = new InvoiceDetails();
			string import_name = null;
			// Only the file name part of the path is sent. The folder comes from the Image Folder
			// Name field.
			invoice_details.ImageFileName = Path.GetFileName(document_path);
			foreach (UploadTargetField field in upload_fields)
			{
				// Empty values are skipped, so InvoiceDetails keeps its own defaults for them. If
				// a field name repeats, the later non-empty value wins.
				if (!string.IsNullOrEmpty(field.Value))
				{
					switch (field.FieldName)
					{
						case FIELD_IMPORT_NAME:
							import_name = field.Value;
							break;
						case FIELD_DOCUMENT_ID:
							invoice_details.BatchDocID = field.Value;
							break;
						case FIELD_IMAGE_FOLDER_NAME:
							invoice_details.ImageFolderName = field.Value;
							break;
						case FIELD_INVOICE_NARRATIVE:
							invoice_details.Narrative = field.Value;
							break;
						case FIELD_CREDITOR_NUMBER:
							invoice_details.CreditorNo = field.Value;
							break;
						case FIELD_BUSINESS_REG_NBR:
							invoice_details.ABN = field.Value;
							break;
						case FIELD_INVOICE_NUMBER:
							invoice_details.InvoiceNo = field.Value;
							break;
						case FIELD_INVOICE_DATE:
							// Dates are parsed in the current culture and sent as yyyy-MM-dd. Text
							// that cannot be parsed throws out of this method uncaught.
							invoice_details.Date = DateTime.Parse(field.Value).ToString("yyyy-MM-dd");
							break;
						case FIELD_DUE_DATE:
							invoice_details.DueDate = DateTime.Parse(field.Value).ToString("yyyy-MM-dd");
							break;
						case FIELD_INVOICE_AMOUNT:
							// The amount is parsed in the current culture only, unlike the VAT
							// rate below.
							invoice_details.InvoiceAmt = double.Parse(field.Value);
							break;
						case FIELD_LEDGER_CODE:
							invoice_details.LedgerCode = field.Value;
							break;
						case FIELD_CURRENCY_CODE:
							invoice_details.CurrencyCode = field.Value;
							break;
						case FIELD_VAT_TYPE:
							invoice_details.VatType = field.Value;
							break;
						case FIELD_VAT_RATE_CODE:
							invoice_details.VatRateCode = field.Value;
							break;
						case FIELD_VAT_RATE_AMOUNT:
							// The default "0.10" is read with '.' as the decimal point in any
							// culture; a value such as "0,10" is still read in the current culture.
							invoice_details.VatRateAmount = double.TryParse(field.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var vat_rate) ? vat_rate : double.Parse(field.Value);
							break;
						case PROCESSING_GROUP:
							invoice_details.ProcessingGroup = field.Value;
							break;
					}
				}
			}

			// read the document...
			byte[] doc = File.ReadAllBytes(document_path);

			// upload to server...
			if (!_connection.FinancialsProxy.UploadFileToServer(ref doc, invoice_details.ImageFolderName, invoice_details.ImageFileName))
				return false;

			// index document
            return _connection.FinancialsProxy.CreateInvoiceEntry(import_name, invoice_details);			
		}

		/// <summary>
		/// No upload parameters are offered.
		/// </summary>
		UserConfigurableParameter[] IUpload.UploadParameters
		{
			get { return null; }
		}
		#endregion
	}
}
