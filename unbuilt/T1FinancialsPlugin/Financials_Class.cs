/*
 * Wraps two SOAP proxies: one for F1 document, chart, ledger and selection services, and one for
 * ADF server file uploads. Each public or internal method builds a request, stamps it with shared
 * credentials and calls the service. Initialise must run first, because it alone sets both service
 * URLs and the config, user ID and password that GetAuthentication copies into every request. Most
 * query methods pass the response to ThrowIfResponseHasErrors, so they either return data or throw
 * WebApiException. UploadFileToServer and CreateInvoiceEntry instead report failure as false, and
 * CreateInvoiceEntry logs each error first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using T1FinancialsPlugin.F1Services;
using PriraTor.PluginUtils.Common;

namespace T1FinancialsPlugin
{
    /// <summary>
    /// Handles communications with the various web services required for accessing T1 Financials data.
    /// </summary>
    public class Financials_Class
    {
        private readonly PluginLogger _logger;

        /// <summary>
        /// The constructor creates the proxies, but they get their Url only in Initialise.
        /// </summary>
        private readonly F1_Services _f1Service;
        private readonly ADFServices.ADF_Services _adfService;

        /// <summary>
        /// Copied into every request by GetAuthentication; null until Initialise runs.
        /// </summary>
        private string _loginConfig;
        private string _loginUserID;
        private string _loginPassword;

        /// <summary>
        /// Initialize new instance of Financials_Class.
        /// </summary>
        /// <param name="logger">Logger</param>
        public Financials_Class(PluginLogger logger)
        {
            // A null logger is rejected here, so the many logging calls later never meet a null
            // reference.
            if (logger == null)
                throw new ArgumentNullException(nameof(logger));

            _logger = logger;
            _f1Service = new F1_Services();
            _adfService = new ADFServices.ADF_Services();
        }

        /// <summary>
        /// Initialize the proxy for calling financials web services.
        /// </summary>
        /// <param name="server_app_url">URL to the server application</param>
        /// <param name="config">T1 config</param>
        /// <param name="user_id">Username used for performing requests, if omitted then windows authentication is used</param>
        /// <param name="password">Password</param>
        public void Initialise(string server_app_url, string config, string user_id, string password)
        {
            server_app_url = server_app_url.TrimEnd('/');

            _f1Service.Url = server_app_url + "/F1_Services.asmx";
            // Both proxies send the process's default credentials on the HTTP call in either
            // branch below. The user ID and password travel only inside each request's Auth block.
            _f1Service.UseDefaultCredentials = true;

            _adfService.Url = server_app_url + "/ADF_Services.asmx";
            _adfService.UseDefaultCredentials = true;

            _loginConfig = config;

            //
            // Use windows authentication if credential info is omitted
            //
            if (!String.IsNullOrEmpty(user_id))
            {
                _logger.LogInfoNormal($"Using fixed credentials: Username='{user_id}'");

                _loginUserID = user_id;
                _loginPassword = password;
            }
            else
            {
                // With no user ID, the name of the current thread's principal is sent as UserId,
                // together with an empty password.
                _logger.LogInfoNormal($"Using windows authentication: Username='{Thread.CurrentPrincipal.Identity.Name}'");

                _loginUserID = Thread.CurrentPrincipal.Identity.Name;
                _loginPassword = "";
            }
        }

        //
        // Common method for tagging requests with required authentication
        //
        private object GetAuthentication(object auth, string function_name)
        {
            // Reflection lets one method fill both the F1 and the ADF Authentication types, which
            // are separate classes with the same property names. The object passed in must have
            // public Config, FunctionName, UserId and Password properties, or GetProperty returns
            // null and SetValue throws. The same instance is returned, so callers cast it back
            // with as.
            auth.GetType().GetProperty("Config").SetValue(auth, _loginConfig);
            auth.GetType().GetProperty("FunctionName").SetValue(auth, function_name);
            auth.GetType().GetProperty("UserId").SetValue(auth, _loginUserID);
            auth.GetType().GetProperty("Password").SetValue(auth, _loginPassword);

            return auth;
        }

        /// <summary>
        /// Upload a file to a particular folder inside the server application.
        /// </summary>
        /// <param name="content">File content</param>
        /// <param name="dir_code">Directory code</param>
        /// <param name="filename">Filename</param>
        /// <returns></returns>
        public bool UploadFileToServer(ref byte[] content, string dir_code, string filename)
        {
            // Each request carries its own function code in Auth, alongside the shared
            // credentials.
            ADFServices.ServerFiles_DoUpload_Request request = new ADFServices.ServerFiles_DoUpload_Request
            {
                Auth = this.GetAuthentication(new ADFServices.Authentication(), "$TB.SRV.UPLOAD.WS") as ADFServices.Authentication,
                File = new ADFServices.ServerFiles_File { Content = content },
                DirCode = dir_code,
                FileName = filename
            };

            ADFServices.ServerFiles_DoUpload_Response response = _adfService.ServerFiles_DoUpload(request);

            // Only the IsError flag is read; the error items are neither logged nor thrown, so the
            // caller sees just false.
            return (!response.Errors.IsError);
        }

        // Helper - builds a single line item
        private DocumentLine_Item GenerateLineItem(int sequence, string ledger_code, string creditor_number, string narration, string due_date,
            double base_amount, string vat_type, string vat_rate_code, double vat_rate_amount)
        {
            // Each value is logged before it is set, so the log records every field placed on the
            // line.
            DocumentLine_Item line_item = new DocumentLine_Item();

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.LineSeqNbr)}' = '{sequence}'");
            line_item.LineSeqNbr = sequence;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.LedgerCode)}' = '{ledger_code}'");
            line_item.LedgerCode = ledger_code;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.AccountNbr)}' = '{creditor_number}'");
            line_item.AccountNbr = creditor_number;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.Narration1)}' = '{narration}'");
            line_item.Narration1 = narration;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.DueDate)}' = '{due_date}'");
            line_item.DueDate = due_date;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.BaseAmount)}' = '{base_amount}'");
            line_item.BaseAmount = base_amount;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.VatType)}' = '{vat_type}'");
            line_item.VatType = vat_type;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.VatRateCode)}' = '{vat_rate_code}'");
            line_item.VatRateCode = vat_rate_code;

            _logger.LogInfoNormal($"Setting document line field '{nameof(DocumentLine_Item.VatRateAmount)}' = '{vat_rate_amount}'");
            line_item.VatRateAmount = vat_rate_amount;

            return line_item;
        }

        /// <summary>
        /// Create an invoice given an instruction file
        /// </summary>
        /// <param name="import_name">Import name</param>
        /// <param name="inv">Invoice details</param>
        /// <returns>Success or failure</returns>
        public bool CreateInvoiceEntry(string import_name, InvoiceDetails inv)
        {
            // Document
            Document_Item document = new Document_Item();

            // Document fields are copied from the invoice, with each value logged first; the
            // document ID comes from BatchDocID and the first reference from InvoiceNo.
            _logger.LogInfoNormal($"Setting document field '{nameof(Document_Item.DocumentId)}' = '{inv.BatchDocID}'");
            document.DocumentId = inv.BatchDocID;

            _logger.LogInfoNormal($"Setting document field '{nameof(Document_Item.BusRegNbr)}' = '{inv.ABN}'");
            document.BusRegNbr = inv.ABN;

            _logger.LogInfoNormal($"Setting document field '{nameof(Document_Item.CurrencyCode)}' = '{inv.CurrencyCode}'");
            document.CurrencyCode = inv.CurrencyCode;

            _logger.LogInfoNormal($"Setting document field '{nameof(Document_Item.DocumentRef1)}' = '{inv.InvoiceNo}'");
            document.DocumentRef1 = inv.InvoiceNo;

            _logger.LogInfoNormal($"Setting document field '{nameof(inv.ImageFileName)}' = '{inv.ImageFileName}'");
            document.ImageFileName = inv.ImageFileName;

            _logger.LogInfoNormal($"Setting document field '{nameof(Document_Item.ImageServerFolder)}' = '{inv.ImageFolderName}'");
            document.ImageServerFolder = inv.ImageFolderName;

            document.Lines = new DocumentLine_Item[2];
            document.Lines[0] = GenerateLineItem(1, inv.LedgerCode, inv.CreditorNo, inv.Narrative, inv.DueDate, -inv.InvoiceAmt, "I", "NA", 0);
            document.Lines[1] = GenerateLineItem(2, inv.LedgerCode, inv.CreditorNo, inv.Narrative, inv.DueDate, +inv.InvoiceAmt, inv.VatType, inv.VatRateCode, inv.VatRateAmount);

            // Document File
            DocumentFile_Item doc_file = new DocumentFile_Item();

            _logger.LogInfoNormal($"Setting document file field '{nameof(DocumentFile_Item.ImportName)}' = '{import_name}'");
            doc_file.ImportName = import_name;

            _logger.LogInfoNormal($"Setting document file field '{nameof(DocumentFile_Item.ProcessingGroup)}' = '{inv.ProcessingGroup}'");
            doc_file.ProcessingGroup = inv.ProcessingGroup;

            // The document file holds exactly this one document.
            doc_file.Documents = new Document_Item[] { document };

            // Now create the document
            DocumentFile_DoInsert_Request request = new DocumentFile_DoInsert_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.DOCINSRT.WS") as Authentication;
            request.DocumentFileItem = doc_file;

            _logger.LogInfoNormal($"Posting {nameof(DocumentFile_DoInsert_Request)} to F1 service");
            DocumentFile_DoInsert_Response response = _f1Service.DocumentFile_DoInsert(request);

            // Service errors do not throw here. On failure, each item goes to the warning log in
            // full and its short description goes to the user error messages, then false is
            // returned.
            if (!response.Errors.IsError)
            {
                _logger.LogInfoNormal("Post successful");
                return true;
            }

            _logger.LogWarnNormal("Post failed with error(s)");
            _logger.LogUserErrorMessage("Insert document file failed with error(s).");

            foreach (var error in response.Errors.Items)
            {
                _logger.LogWarnNormal($"Type='{error.ErrorType}' Code='{error.ErrorCode}' ShortDescription='{error.ShortDescription}' Description='{error.Description}'");
                _logger.LogUserErrorMessage("-- " + error.ShortDescription);

            }

            return false;
        }

        /// <summary>
        /// Get chart details for the plugins ledger.
        /// </summary>
        public void GetChartDetailsForLedger()
        {
            // Uses the fixed chart name 'F1.GL' with the same function code as GetChartDetails.
            var request = new Chart_DoGetDetails_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHARTDET.WS") as Authentication;
            request.ChartName = "F1.GL";

            _f1Service.Chart_DoGetDetails(request);
        }

        /// <summary>
        /// Get chart of accounts.
        /// </summary>
        /// <param name="chart_name">Chart name</param>
        /// <param name="search_text">Search text</param>
        /// <param name="items">Chart accounts</param>
        /// <returns>True on success, otherwise False</returns>
        internal bool GetChartAccounts(string chart_name, string search_text, out ChartAccount_Item[] items)
        {
            // The catch only rethrows, so any failure reaches the caller, including a
            // WebApiException from an error response; the method therefore returns true or throws.
            bool bSuccess = false;
            items = null;

            try
            {
                ChartAccount_DoGetList_Request request = new ChartAccount_DoGetList_Request();
                request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHACCLST.WS") as Authentication;
                request.ChartName = chart_name;
                request.PerformReadBrief = "false";

                // A null or empty search sends no criteria. Otherwise one LIKE criterion on Sdescr
                // wraps the text in wildcards, so 'rent' is sent as '%rent%'.
                if (!String.IsNullOrEmpty(search_text))
                {
                    request.CriteriaList = new ChartAccountCriteriaItem[1];
                    request.CriteriaList[0] = new ChartAccountCriteriaItem();
                    request.CriteriaList[0].ColumnId = "Sdescr";
                    request.CriteriaList[0].ColumnName = "Sdescr";
                    request.CriteriaList[0].Operator = "LIKE";
                    request.CriteriaList[0].Value1 = String.Format("%{0}%", search_text);
                }

                ChartAccount_DoGetList_Response res = _f1Service.ChartAccount_DoGetList(request);
                ThrowIfResponseHasErrors(res);

                items = res.ChartAccounts;
                bSuccess = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bSuccess;
        }

        // Get a blank defaults chart of accounts item
        private ChartAccount_Item GetChartAccountDefaults(string chart_name)
        {
            // Returns the item from the defaults response for the given chart.
            ChartAccount_DoGetDefaults_Request req = new ChartAccount_DoGetDefaults_Request();
            req.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHACCNEW.WS") as Authentication;
            req.ChartName = chart_name;

            ChartAccount_DoGetDefaults_Response res = _f1Service.ChartAccount_DoGetDefaults(req);

            return res.ChartAccountItem;
        }

        /// <summary>
        /// Returns the account item for the chart and account number; an error response throws
        /// WebApiException.
        /// </summary>
        internal ChartAccount_Item GetChartAccountDetails(string chart_name, string chart_account_number)
        {
            ChartAccount_DoGetDetails_Request request = new ChartAccount_DoGetDetails_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHACCDET.WS") as Authentication;
            request.ChartName = chart_name;
            request.Account = chart_account_number;

            ChartAccount_DoGetDetails_Response res = _f1Service.ChartAccount_DoGetDetails(request);
            ThrowIfResponseHasErrors(res);

            return res.ChartAccountItem;
        }

        /// <summary>
        /// A response whose Errors is null counts as success, and only IsError true throws; the
        /// exception message lists every error item. Taking ResponseBase lets every F1 response
        /// type share this check.
        /// </summary>
        private static void ThrowIfResponseHasErrors(ResponseBase response)
        {
            if (response.Errors != null && response.Errors.IsError)
            {
                throw new WebApiException(response.Errors);
            }
        }

        /// <summary>
        /// Returns true when the response reports no errors.
        /// </summary>
        private bool GetLedgerAccountDetails(string chart_name, string ledger_account_number)
        {
            var request = new LedgerAccount_DoGetDetails_Request
            {
                Auth = this.GetAuthentication(new Authentication(), "") as Authentication,
                AccountNumber = ledger_account_number,
            };


            LedgerAccount_DoGetDetails_Response response = _f1Service.LedgerAccount_DoGetDetails(request);

            return (!response.Errors.IsError);
        }

        /// <summary>
        /// Resolves a ledger code within a processing group to the ledger name and its chart name,
        /// both returned through the out parameters; an error response throws before either is
        /// assigned.
        /// </summary>
        internal void GetLedgerDetails(string ledger_code, string processing_group, out string ledger_name, out string chart_name)
        {
            var request = new ProcessingGroup_DoGetLedgerName_Request
            {
                Auth = this.GetAuthentication(new Authentication(), "$F1.GL.PGRPLDGNM.WS") as Authentication,
                LedgerCode = ledger_code,
                ProcessingGroupName = processing_group
            };

            ProcessingGroup_DoGetLedgerName_Response response = _f1Service.ProcessingGroup_DoGetLedgerName(request);
            ThrowIfResponseHasErrors(response);

            ledger_name = response.LedgerName;
            chart_name = response.ChartName;
        }

        internal Chart_Item GetChartDetails(string chart_name)
        {
            Chart_DoGetDetails_Request request = new Chart_DoGetDetails_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHARTDET.WS") as Authentication;
            request.ChartName = chart_name;

            var res = _f1Service.Chart_DoGetDetails(request);
            ThrowIfResponseHasErrors(res);

            return res.Chart;
        }

        /// <summary>
        /// Returns the validation item for an account number in a chart; an error response throws.
        /// </summary>
        internal ChartAccount_ValidateItem ValidateChartAccount(string chart_name, string account_number)
        {
            ChartAccount_DoValidate_Request request = new ChartAccount_DoValidate_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.CHACCVAL.WS") as Authentication;
            request.ChartName = chart_name;
            request.AccountNumber = account_number;

            var res = _f1Service.ChartAccount_DoValidate(request);
            ThrowIfResponseHasErrors(res);

            return res.ChartAccount;
        }

        /// <summary>
        /// Copies the returned array into a new list; an error response throws WebApiException
        /// first.
        /// </summary>
        internal List<SelnType_Item> GetSelectionTypes()
        {
            SelnType_DoGetList_Request request = new SelnType_DoGetList_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.SELTYLST.WS") as Authentication;

            var response = _f1Service.SelnType_DoGetList(request);
            ThrowIfResponseHasErrors(response);

            return response.SelnTypes.ToList();
        }

        /// <summary>
        /// Returns the details of the named selection type, or throws on an error response.
        /// </summary>
        internal SelnType_Item GetSelectionTypeDetails(string selection_type_name)
        {
            SelnType_DoGetDetails_Request request = new SelnType_DoGetDetails_Request();
            request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.SELTYDET.WS") as Authentication;
            request.SelnType = selection_type_name;

            var res = _f1Service.SelnType_DoGetDetails(request);
            ThrowIfResponseHasErrors(res);

            return res.SelnType;
        }

        /// <summary>
        /// Same pattern as GetChartAccounts: the catch rethrows, so this returns true or throws,
        /// and search_key is passed to the service unchanged.
        /// </summary>
        internal bool GetSelectionCodes(string selection_type, string search_key, out SelnCode_Item[] items)
        {
            bool bSuccess = false;
            items = null;

            try
            {
                SelnCode_DoGetList_Request request = new SelnCode_DoGetList_Request();
                request.Auth = GetAuthentication(new Authentication(), "$F1.MGT.SELCDLST.WS") as Authentication;
                request.SelnType = selection_type;
                request.SearchKey = search_key;

                SelnCode_DoGetList_Response res = _f1Service.SelnCode_DoGetList(request);
                ThrowIfResponseHasErrors(res);

                items = res.SelnCodes;
                bSuccess = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bSuccess;
        }

        /// <summary>
        /// Lists ledgers with no filter; like the other list methods, it returns true or throws.
        /// </summary>
        internal bool GetLedgers(out Ledger_Item[] items)
        {
            bool bSuccess = false;
            items = null;

            try
            {
                Ledger_DoGetList_Request request = new Ledger_DoGetList_Request();
                request.Auth = GetAuthentication(new Authentication(), "$F1.GL.LEDGRLST.WS") as Authentication;

                Ledger_DoGetList_Response res = _f1Service.Ledger_DoGetList(request);
                ThrowIfResponseHasErrors(res);

                items = res.Ledgers;
                bSuccess = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bSuccess;
        }


        // Get a list of Ledger Accounts for a given ledger
        public bool GetLedgerAccounts(string ledger_name, out LedgerAccount_Item[] items)
        {
            // Lists the accounts of the named ledger; as with GetLedgers, a failure throws rather
            // than returning false.
            bool bSuccess = false;
            items = null;

            try
            {
                LedgerAccount_DoGetList_Request request = new LedgerAccount_DoGetList_Request();
                request.Auth = GetAuthentication(new Authentication(), "$F1.GL.LDGACCLST.WS") as Authentication;
                request.LedgerName = ledger_name;

                LedgerAccount_DoGetList_Response res = _f1Service.LedgerAccount_DoGetList(request);
                ThrowIfResponseHasErrors(res);

                items = res.LedgerAccounts;
                bSuccess = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bSuccess;
        }
    }
}
