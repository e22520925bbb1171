/*
 * Offers the host a fixed list of invoice fields with default values and uploads one document per
 * call. BrowseStaticFieldValue lets the user pick a ledger code from the proxy's ledgers, or a
 * creditor number through the account dialog. UploadDocument copies each non-empty field value
 * into an InvoiceDetails value, converting dates and numbers on the way. It then sends the
 * document bytes to the server and creates the invoice entry only if that upload succeeded.
 */
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.KFI;
using System;
using System.Globalization;
using System.IO;
using VelviNix.Financials.WebServices.F1Services;

namespace T1FinancialsPlugin
{
    class Upload_Class : IUpload
    {
        /// <summary>
        /// Built once in the constructor. GetBuiltinUploadFields hands out this same array.
        /// </summary>
        private UploadTargetField[] _fields;

        private Connection_Class _connection;

        /// <summary>
        /// Each name is used both when the field is created and when UploadDocument matches it, so
        /// a rename changes both the host-visible name and the match.
        /// </summary>
        private const string FIELD_IMPORT_NAME = "Import Name";

        private const string FIELD_DOCUMENT_ID = "Document ID";

        private const string FIELD_IMAGE_FOLDER_NAME = "Image Folder Name";

        private const string FIELD_INVOICE_NARRATIVE = "Invoice Narrative";

        private const string FIELD_CREDITOR_NUMBER = "Creditor Number";

        private const string FIELD_BUSINESS_REG_NBR = "Business Registration Number";

        private const string FIELD_INVOICE_NUMBER = "Invoice Number";

        private const string FIELD_INVOICE_DATE = "Invoice Date";

        private const string FIELD_DUE_DATE = "Due Date";

        private const string FIELD_INVOICE_AMOUNT = "Invoice Amount";

        private const string FIELD_LEDGER_CODE = "Ledger Code";

        private const string FIELD_CURRENCY_CODE = "Currency Code";

        private const string FIELD_VAT_RATE_CODE = "VAT Rate Code";

        private const string FIELD_VAT_RATE_AMOUNT = "VAT Rate Amount";

        private const string FIELD_VAT_TYPE = "VAT Type";

        /// <summary>
        /// Processing Group is the last field added and is copied into
        /// InvoiceDetails.ProcessingGroup.
        /// </summary>
        private const string PROCESSING_GROUP = "Processing Group";

        /// <summary>
        /// Every field's type name below must be one of these three strings. The same array is
        /// returned by GetUploadFieldTypes.
        /// </summary>
        private string[] _fieldTypes = new string[]{ "String", "Date", "Decimal" };

        /// <summary>
        /// Works like the lookup field's flag: it is false until the first BrowseStaticFieldValue
        /// call, which only sets it and asks the host to retry.
        /// </summary>
        private bool connected;

        public Upload_Class(Connection_Class connection)
        {
            _connection = connection;

            Helper helper = new Helper();

            // Each AddField call receives this array by ref and extends it, starting from an empty
            // array.
            _fields = new UploadTargetField[0];

            // "F1.APINV" and "ATT_RTS" are the default import name and image folder name.
            // UploadDocument passes the import name to CreateInvoiceEntry and the folder name to
            // UploadFileToServer.
            UploadTargetField field = helper.CreateField(FIELD_IMPORT_NAME, "F1.APINV", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_DOCUMENT_ID, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_IMAGE_FOLDER_NAME, "ATT_RTS", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_INVOICE_NARRATIVE, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            // Creditor Number and Ledger Code are the only fields marked system-mandatory.
            field = helper.CreateField(FIELD_CREDITOR_NUMBER, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: true);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_BUSINESS_REG_NBR, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_INVOICE_NUMBER, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_INVOICE_DATE, "", false, ref _fieldTypes, "Date", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_DUE_DATE, "", false, ref _fieldTypes, "Date", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_INVOICE_AMOUNT, "", false, ref _fieldTypes, "Decimal", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_LEDGER_CODE, "AP", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: true);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_CURRENCY_CODE, "AUD", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_VAT_TYPE, "I", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(FIELD_VAT_RATE_CODE, "C", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            // The "0.10" default is a Decimal-typed field and is parsed to a double in
            // UploadDocument.
            field = helper.CreateField(FIELD_VAT_RATE_AMOUNT, "0.10", false, ref _fieldTypes, "Decimal", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
            field = helper.CreateField(PROCESSING_GROUP, "", false, ref _fieldTypes, "String", is_custom_lookup: false, user_mandatory_default: false, system_max_length: 0, user_max_length_default: 0, is_system_mandatory: false);
            helper.AddField(ref _fields, ref field);
        }

        /// <summary>
        /// Returns false, so only the built-in field names above can be used.
        /// </summary>
        bool IUpload.AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
        {
            return false;
        }

        /// <summary>
        /// After the first call, only Ledger Code and Creditor Number can be browsed. Returns 1
        /// when a value was chosen, and 0 for a cancelled dialog, an unavailable ledger list or any
        /// other field.
        /// </summary>
        int IUpload.BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
        {
            // This is required as the OCR is performed before the connect method is called
            if (!connected)
            {
                connected = true;
                return 2; // Return 2 to reprocess when plugin connected
            }

            switch (field_name)
            {
                case FIELD_LEDGER_CODE:
                    // Browse for ledger code
                    Ledger_Item[] ledgers = null;
                    Ledger_Item selectedLedger = null;
                    // When GetLedgers returns false, no dialog is shown and the method returns 0.
                    if (_connection.FinancialsProxy.GetLedgers(out ledgers))
                    {
                        using (var dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                        {
                            // propertyOutputs names the Ledger_Item properties shown, and
                            // propertyNames gives their column headings in the same order.
                            string[] propertyOutputs = new[] { nameof(Ledger_Item.ChartName), nameof(Ledger_Item.LedgerName) };
                            string[] propertyNames = new[] { "Chart Name", "Ledger Name" };

                            if (dialog.ShowDialog(SettingStores.PluginUpload, "Select a ledger", propertyOutputs, propertyNames, ledgers, out selectedLedger) == System.Windows.Forms.DialogResult.OK)
                            {
                                // Use the ledger code selected                        
                                field_value = selectedLedger.ChartName;
                                return 1;
                            }
                        }
                    }

                    break;

                case FIELD_CREDITOR_NUMBER:
                    using (AccountNumber_Form formAccountNumber = new AccountNumber_Form(_connection.Settings, _connection.Logger))
                    {
                        // The ledger code and processing group are fixed here, not taken from the
                        // Ledger Code or Processing Group upload fields.
                        if (formAccountNumber.ShowDialog(SettingStores.PluginUpload, _connection.FinancialsProxy, ledger_code: "GL", processing_group: "GENCA", ref field_value) == System.Windows.Forms.DialogResult.OK)
                        {
                            return 1;
                        }
                    }

                    break;
            }

            return 0;
        }

        /// <summary>
        /// There are no upload parameters to edit, so the method returns 0.
        /// </summary>
        int IUpload.EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
        {
            return 0;
        }

        /// <summary>
        /// Returns the shared array itself, not a copy.
        /// </summary>
        int IUpload.GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
        {
            upload_fields = this._fields;
            return 1;
        }

        /// <summary>
        /// No custom fields are offered beyond the built-in list.
        /// </summary>
        int IUpload.GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
        {
            return 0;
        }

        /// <summary>
        /// The types returned here match the names used when the fields were created.
        /// </summary>
        int IUpload.GetUploadFieldTypes(ref string[] upload_field_types)
        {
            upload_field_types = this._fieldTypes;
            return 1;
        }

        /// <summary>
        /// Fields with empty values are skipped and keep their default in InvoiceDetails. Names
        /// with no matching case are ignored. If a name appears twice, the last non-empty value
        /// wins.
        /// </summary>
        bool IUpload.UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
        {
            // Fill invoice table with field values
            InvoiceDetails invoiceDetails = default(InvoiceDetails);

            // Stays null when no import name is given. It is passed to CreateInvoiceEntry
            // separately from InvoiceDetails.
            string invoiceImportName = null;
            // Only the file name is kept, so "scans\inv001.pdf" becomes "inv001.pdf". The same
            // name is used for the server copy.
            invoiceDetails.ImageFileName = Path.GetFileName(document_path);
            foreach (UploadTargetField _field in upload_fields)
            {
                if (!string.IsNullOrEmpty(_field.Value))
                {
                    switch (_field.FieldName)
                    {
                        case FIELD_IMPORT_NAME:
                            invoiceImportName = _field.Value;
                            break;

                        case FIELD_DOCUMENT_ID:
                            invoiceDetails.BatchDocID = _field.Value;
                            break;

                        case FIELD_IMAGE_FOLDER_NAME:
                            invoiceDetails.ImageFolderName = _field.Value;
                            break;

                        case FIELD_INVOICE_NARRATIVE:
                            invoiceDetails.Narrative = _field.Value;
                            break;

                        case FIELD_CREDITOR_NUMBER:
                            invoiceDetails.CreditorNo = _field.Value;
                            break;

                        case FIELD_BUSINESS_REG_NBR:
                            invoiceDetails.ABN = _field.Value;
                            break;

                        case FIELD_INVOICE_NUMBER:
                            invoiceDetails.InvoiceNo = _field.Value;
                            break;

                        case FIELD_INVOICE_DATE:
                            // The date is parsed in the current culture and rewritten as
                            // yyyy-MM-dd. Text that does not parse throws, and nothing here
                            // catches it.
                            invoiceDetails.Date = DateTime.Parse(_field.Value).ToString("yyyy-MM-dd");
                            break;

                        case FIELD_DUE_DATE:
                            invoiceDetails.DueDate = DateTime.Parse(_field.Value).ToString("yyyy-MM-dd");
                            break;

                        case FIELD_INVOICE_AMOUNT:
                            // Parsed in the current culture, so the decimal separator must match
                            // it. Text that does not parse throws.
                            invoiceDetails.InvoiceAmt = double.Parse(_field.Value);
                            break;

                        case FIELD_LEDGER_CODE:
                            invoiceDetails.LedgerCode = _field.Value;
                            break;

                        case FIELD_CURRENCY_CODE:
                            invoiceDetails.CurrencyCode = _field.Value;
                            break;

                        case FIELD_VAT_TYPE:
                            invoiceDetails.VatType = _field.Value;
                            break;

                        case FIELD_VAT_RATE_CODE:
                            invoiceDetails.VatRateCode = _field.Value;
                            break;

                        case FIELD_VAT_RATE_AMOUNT:
                            // The default "0.10" is read with '.' as the decimal point in any
                            // culture; a value such as "0,10" is still read in the current culture.
                            invoiceDetails.VatRateAmount = double.TryParse(_field.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var vat_rate) ? vat_rate : double.Parse(_field.Value);
                            break;

                        case PROCESSING_GROUP:
                            invoiceDetails.ProcessingGroup = _field.Value;
                            break;
                    }
                }
            }

            // Upload file to server
            byte[] invoice = File.ReadAllBytes(document_path);
            // The whole document is read into memory and stored under the image folder with its
            // own file name. When this fails, no invoice entry is created.
            if (!_connection.FinancialsProxy.UploadFileToServer(ref invoice, invoiceDetails.ImageFolderName, invoiceDetails.ImageFileName))
            {
                return false;
            }
            // The method's result is the result of creating the entry, so false can mean the file
            // was stored but no invoice was created.
            return _connection.FinancialsProxy.CreateInvoiceEntry(invoiceImportName, invoiceDetails);
        }

        /// <summary>
        /// Returns null, so this upload has no parameters.
        /// </summary>
        UserConfigurableParameter[] IUpload.UploadParameters
        {
            get { return null; }
        }
    }
}
