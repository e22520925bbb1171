/*
 * Wraps two SOAP clients that share one server base URL and sends authenticated requests through
 * them: uploading a file to a server directory, inserting an invoice as a two-line document, and
 * reading charts, chart accounts, ledgers, ledger accounts, selection types and selection codes.
 * The constructor fixes the endpoints and the login identity once, and every request then gets a
 * fresh authentication object filled from those fields plus a per-call function code. Every remote
 * call goes through ServiceCall.Run. Many read methods turn reported service errors into a
 * WebApiException via ThrowIfResponseHasErrors, while the upload, invoice insert and
 * ledger-account detail calls report failure as a false return instead.
 */
using PriraTor.PluginUtils.Common;
using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VelviNix.Financials.WebServices;
using VelviNix.Financials.WebServices.ADFServices;
using VelviNix.Financials.WebServices.F1Services;
using Authentication = VelviNix.Financials.WebServices.F1Services.Authentication;
using ResponseBase = VelviNix.Financials.WebServices.F1Services.ResponseBase;
using AdfAuthentication = VelviNix.Financials.WebServices.ADFServices.Authentication;

namespace T1FinancialsPlugin
{
	/// <summary>
	/// Holds no state that changes after construction, so one instance can serve any sequence of
	/// calls.
	/// </summary>
	public class Financials_Class
	{
		/// <summary>
		/// Receives both diagnostic logging and the user-facing error messages written when an
		/// insert fails.
		/// </summary>
		private readonly PluginLogger _logger;

		/// <summary>
		/// Client for the F1 endpoint, used for document inserts and all chart, ledger and
		/// selection lookups.
		/// </summary>
		private readonly F1_ServicesSoapClient _f1Service;
		/// <summary>
		/// Client for the ADF endpoint, used only for file uploads.
		/// </summary>
		private readonly ADF_ServicesSoapClient _adfService;

		/// <summary>
		/// Login values set only by the constructor and copied into every request's authentication
		/// object.
		/// </summary>
		private string _loginConfig;
		private string _loginUserID;
		private string _loginPassword;



		/// <summary>
		/// server_app_url must be non-null because TrimEnd is called on it, and a null logger
		/// throws ArgumentNullException before anything else is set.
		/// </summary>
		public Financials_Class(PluginLogger logger, string server_app_url, string config, string user_id, string password)
		{
			this._logger = logger ?? throw new ArgumentNullException("logger");

			// Trim the trailing forward slash.
			server_app_url = server_app_url.TrimEnd('/');

			// TrimEnd removes every trailing slash, so "host/app//" becomes "host/app" and the
			// endpoint becomes "host/app/F1_Services.asmx", with no doubled slash.
			_f1Service = new F1_ServicesSoapClient(F1_ServicesSoapClient.EndpointConfiguration.F1_ServicesSoap, $"{server_app_url}/F1_Services.asmx");
			_adfService = new ADF_ServicesSoapClient(ADF_ServicesSoapClient.EndpointConfiguration.ADF_ServicesSoap, $"{server_app_url}/ADF_Services.asmx");

			this._loginConfig = config;

			// A null or empty user_id switches to the current thread principal's name with an
			// empty password, and the password argument is then ignored.
			if (!string.IsNullOrEmpty(user_id))
			{
				_logger.LogInfoNormal($"Using fixed credentials: Username='{user_id}'");
				this._loginUserID = user_id;
				this._loginPassword = password;
			}
			else
			{
				_logger.LogInfoNormal($"Using windows authentication: Username='{Thread.CurrentPrincipal.Identity.Name}'");
				this._loginUserID = Thread.CurrentPrincipal.Identity.Name;
				this._loginPassword = "";
			}
		}


		/// <summary>
		/// Uses reflection so the F1 and ADF Authentication types, which are different classes, can
		/// share one filler. The object must expose writable properties named Config, FunctionName,
		/// UserId and Password, otherwise GetProperty returns null and the SetValue call throws.
		/// The same instance is returned so the caller can cast it back to its concrete type.
		/// </summary>
		private object GetAuthentication(object auth, string function_name)
		{
			auth.GetType().GetProperty("Config").SetValue(auth, _loginConfig, null);
			auth.GetType().GetProperty("FunctionName").SetValue(auth, function_name, null);
			auth.GetType().GetProperty("UserId").SetValue(auth, _loginUserID, null);
			auth.GetType().GetProperty("Password").SetValue(auth, _loginPassword, null);

			return auth;
		}


		/// <summary>
		/// Returns false when the ADF service reports an error instead of throwing, and error
		/// details are not logged here.
		/// </summary>
		public bool UploadFileToServer(ref byte[] content, string dir_code, string filename)
		{
			var request = new ServerFiles_DoUpload_Request();

			// Config authentication (username/password)
			request.Auth = (AdfAuthentication)GetAuthentication(new AdfAuthentication(), "$TB.SRV.UPLOAD.WS");

			// Create and setup upload params.
			request.File = new ServerFiles_File()
			{
				Content = content,
			};
			request.DirCode = dir_code;
			request.FileName = filename;

			// Execute event.
			var response = ServiceCall.Run(() => _adfService.ServerFiles_DoUpload(request));

			// Validate response.
			return !response.Errors.IsError;
		}


		/// <summary>
		/// Logs each value before assigning it, so the log shows exactly what was sent for each
		/// document line.
		/// </summary>
		private DocumentLine_Item GenerateLineItem(
			int sequence,
			string ledger_code,
			string creditor_number,
			string narration,
			string due_date,
			double base_amount,
			string vat_type,
			string vat_rate_code,
			double vat_rate_amount
		)
		{
			var line_item = new DocumentLine_Item();

			// Request parameters
			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.LineSeqNbr)}' = '{sequence}'");
			line_item.LineSeqNbr = sequence;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.LedgerCode)}' = '{ledger_code}'");
			line_item.LedgerCode = ledger_code;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.AccountNbr)}' = '{creditor_number}'");
			line_item.AccountNbr = creditor_number;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.Narration1)}' = '{narration}'");
			line_item.Narration1 = narration;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.DueDate)}' = '{due_date}'");
			line_item.DueDate = due_date;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.BaseAmount)}' = '{base_amount}'");
			line_item.BaseAmount = base_amount;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.VatType)}' = '{vat_type}'");
			line_item.VatType = vat_type;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.VatRateCode)}' = '{vat_rate_code}'");
			line_item.VatRateCode = vat_rate_code;

			_logger.LogInfoNormal($"Setting document line field '{nameof(line_item.VatRateAmount)}' = '{vat_rate_amount}'");
			line_item.VatRateAmount = vat_rate_amount;

			return line_item;
		}


		/// <summary>
		/// Creates the T1 invoice entry  
		/// </summary>
		/// <param name="import_name">Name that will be used to identify the source of a document in Financials  </param>
		public bool CreateInvoiceEntry(string import_name, InvoiceDetails inv)
		{
			// Create the document.
			var document_item = new Document_Item();

			// Request parameters.
			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.DocumentId)}' = '{inv.BatchDocID}'");
			document_item.DocumentId = inv.BatchDocID;

			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.BusRegNbr)}' = '{inv.ABN}'");
			document_item.BusRegNbr = inv.ABN;

			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.CurrencyCode)}' = '{inv.CurrencyCode}'");
			document_item.CurrencyCode = inv.CurrencyCode;

			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.DocumentRef1)}' = '{inv.InvoiceNo}'");
			document_item.DocumentRef1 = inv.InvoiceNo;

			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.ImageFileName)}' = '{inv.ImageFileName}'");
			document_item.ImageFileName = inv.ImageFileName;

			_logger.LogInfoNormal($"Setting document field '{nameof(document_item.ImageServerFolder)}' = '{inv.ImageFolderName}'");
			document_item.ImageServerFolder = inv.ImageFolderName;

			document_item.Lines = new DocumentLine_Item[2];
			document_item.Lines[0] = GenerateLineItem(
				1,
				inv.LedgerCode,
				inv.CreditorNo,
				inv.Narrative,
				inv.DueDate,
				-inv.InvoiceAmt,
				"I",
				"NA",
				0
			);
			document_item.Lines[1] = GenerateLineItem(
				2,
				inv.LedgerCode,
				inv.CreditorNo,
				inv.Narrative,
				inv.DueDate,
				inv.InvoiceAmt,
				inv.VatType,
				inv.VatRateCode,
				inv.VatRateAmount
			);


			// Create the document file.
			var file_item = new DocumentFile_Item();

			// Request parameters.
			_logger.LogInfoNormal($"Setting document file field '{nameof(file_item.ImportName)}' = '{import_name}'");
			// The file wraps exactly one document, so each call inserts a single invoice.
			file_item.ImportName = import_name;

			_logger.LogInfoNormal($"Setting document file field '{nameof(file_item.ProcessingGroup)}' = '{inv.ProcessingGroup}'");
			file_item.ProcessingGroup = inv.ProcessingGroup;

			// Add array of documents to the file.
			file_item.Documents = new Document_Item[] { document_item };


			// Create the insert request.
			var request = new DocumentFile_DoInsert_Request();

			// config authentication (username/password).
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.DOCINSRT.WS");

			// set the document file item to insert.
			request.DocumentFileItem = file_item;


			// Execute the insert event.
			_logger.LogInfoNormal("Posting DocumentFile_DoInsert_Request to F1 service");
			// Outcome is judged only by response.Errors.IsError, and service errors are reported
			// through the logger rather than thrown.
			var response = ServiceCall.Run(() => _f1Service.DocumentFile_DoInsert(request));

			// Check the response.
			if (!response.Errors.IsError)
			{
				_logger.LogInfoNormal("Post successful");
				return true;
			}
			else
			{
				// Each error is written twice: in full (type, code, short and long description) to
				// the warning log, and as its short description only to the user-facing message
				// log.
				_logger.LogWarnNormal("Post failed with error(s)");

				_logger.LogUserErrorMessage("Insert document file failed with error(s).");
				foreach (var error in response.Errors.Items)
				{
					_logger.LogWarnNormal($"Type='{error.ErrorType}' Code='{error.ErrorCode}' ShortDescription='{error.ShortDescription}' Description='{error.Description}'");
					_logger.LogUserErrorMessage($"-- {error.ShortDescription}");
				}

				return false;
			}
		}


		/// <summary>
		/// Always queries the chart named "F1.GL", discards the response and does not check it for
		/// errors.
		/// </summary>
		public void GetChartDetailsForLedger()
		{
			var request = new Chart_DoGetDetails_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHARTDET.WS");

			request.ChartName = "F1.GL";
			ServiceCall.Run(() => _f1Service.Chart_DoGetDetails(request));
		}


		/// <summary>
		/// Returns true only when the call and the error check succeed, and any failure, including
		/// a service-reported error, leaves as an exception, so false is never actually returned.
		/// On success, items holds whatever array the service sent.
		/// </summary>
		internal bool GetChartAccounts(string chart_name, string search_text, out ChartAccount_Item[] items)
		{
			bool success = false;
			items = null;

			try
			{
				var request = new ChartAccount_DoGetList_Request();
				request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHACCLST.WS");

				request.ChartName = chart_name;
				// The flag is sent as the string "false", not a boolean.
				request.PerformReadBrief = "false";

				// If we're performing a search.
				if (!string.IsNullOrEmpty(search_text))
				{
					// A non-empty search adds one LIKE criterion on the Sdescr column, wrapped in
					// wildcards: "cash" becomes "%cash%". With a null or empty search no criteria
					// are sent, so the whole chart is listed.
					request.CriteriaList = new ChartAccountCriteriaItem[1];
					request.CriteriaList[0] = new ChartAccountCriteriaItem();
					request.CriteriaList[0].ColumnId = "Sdescr";
					request.CriteriaList[0].ColumnName = "Sdescr";
					request.CriteriaList[0].Operator = "LIKE";
					request.CriteriaList[0].Value1 = $"%{search_text}%";
				}

                var response = ServiceCall.Run(() => _f1Service.ChartAccount_DoGetList(request));
				ThrowIfResponseHasErrors(response);

				items = response.ChartAccounts;
				success = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return success;
		}


		/// <summary>
		/// Returns the default item as received, without passing the response through
		/// ThrowIfResponseHasErrors.
		/// </summary>
		private ChartAccount_Item GetChartAccountDefaults(string chart_name)
		{
			var request = new ChartAccount_DoGetDefaults_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHACCNEW.WS");

			request.ChartName = chart_name;

			var response = ServiceCall.Run(() => _f1Service.ChartAccount_DoGetDefaults(request));

			return response.ChartAccountItem;
		}


		/// <summary>
		/// Service errors surface as WebApiException, and otherwise the detail item is returned as
		/// received.
		/// </summary>
		internal ChartAccount_Item GetChartAccountDetails(string chart_name, string chart_account_number)
		{
			var request = new ChartAccount_DoGetDetails_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHACCDET.WS");

			request.ChartName = chart_name;
			request.Account = chart_account_number;

			var response = ServiceCall.Run(() => _f1Service.ChartAccount_DoGetDetails(request));
			ThrowIfResponseHasErrors(response);

			return response.ChartAccountItem;
		}


		/// <summary>
		/// Throws an exception if the response has errors.
		/// </summary>
		private static void ThrowIfResponseHasErrors(ResponseBase response)
		{
			// A null Errors object counts as success, whereas callers that read response.Errors
			// directly would fail on null.
			if (response.Errors is object && response.Errors.IsError)
			{
				throw new WebApiException(response.Errors);
			}
		}


		/// <summary>
		/// Sends an empty function name in the authentication object and returns only whether the
		/// service reported no error, discarding the returned details.
		/// </summary>
		private bool GetLedgerAccountDetails(string chart_name, string ledger_account_number)
		{
			var request = new LedgerAccount_DoGetDetails_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "");

			request.AccountNumber = ledger_account_number;

			var response = ServiceCall.Run(() => _f1Service.LedgerAccount_DoGetDetails(request));

			// Validate response.
			return !response.Errors.IsError;
		}


		/// <summary>
		/// Returns two values through out parameters, both taken from one response. They are
		/// assigned only after the error check, so a failing call throws instead of returning
		/// partial values.
		/// </summary>
		internal void GetLedgerDetails(string ledger_code, string processing_group, out string ledger_name, out string chart_name)
		{
			var request = new ProcessingGroup_DoGetLedgerName_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.GL.PGRPLDGNM.WS");

			request.LedgerCode = ledger_code;
			request.ProcessingGroupName = processing_group;

			var response = ServiceCall.Run(() => _f1Service.ProcessingGroup_DoGetLedgerName(request));
			ThrowIfResponseHasErrors(response);

			ledger_name = response.LedgerName;
			chart_name = response.ChartName;
		}


		/// <summary>
		/// Returns the chart for any given name, unlike GetChartDetailsForLedger, and throws on
		/// service errors.
		/// </summary>
		internal Chart_Item GetChartDetails(string chart_name)
		{
			var request = new Chart_DoGetDetails_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHARTDET.WS");

			request.ChartName = chart_name;

			var response = ServiceCall.Run(() => _f1Service.Chart_DoGetDetails(request));
			ThrowIfResponseHasErrors(response);

			return response.Chart;
		}


		/// <summary>
		/// Returns the service's validation item, so the verdict on the account comes from that
		/// item, not from an exception, unless the service reports a request-level error.
		/// </summary>
		internal ChartAccount_ValidateItem ValidateChartAccount(string chart_name, string account_number)
		{
			var request = new ChartAccount_DoValidate_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.CHACCVAL.WS");

			request.ChartName = chart_name;
			request.AccountNumber = account_number;

			var response = ServiceCall.Run(() => _f1Service.ChartAccount_DoValidate(request));
			ThrowIfResponseHasErrors(response);

			return response.ChartAccount;
		}


		/// <summary>
		/// ToList copies the returned array, and a null SelnTypes array would make ToList throw
		/// ArgumentNullException.
		/// </summary>
		internal List<SelnType_Item> GetSelectionTypes()
		{
			var request = new SelnType_DoGetList_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.SELTYLST.WS");
			var response = ServiceCall.Run(() => _f1Service.SelnType_DoGetList(request));
			ThrowIfResponseHasErrors(response);

			return response.SelnTypes.ToList();
		}


		internal SelnType_Item GetSelectionTypeDetails(string selection_type_name)
		{
			var request = new SelnType_DoGetDetails_Request();
			request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.SELTYDET.WS");

			request.SelnType = selection_type_name;

			var response = ServiceCall.Run(() => _f1Service.SelnType_DoGetDetails(request));
			ThrowIfResponseHasErrors(response);

			return response.SelnType;
		}


		/// <summary>
		/// Follows the same true-or-throw pattern as GetChartAccounts, passing search_key to the
		/// service unchanged rather than building wildcard criteria.
		/// </summary>
		internal bool GetSelectionCodes(string selection_type, string search_key, out SelnCode_Item[] items)
		{
			bool success = false;
			items = null;

			try
			{
				var request = new SelnCode_DoGetList_Request();
				request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.MGT.SELCDLST.WS");

				request.SelnType = selection_type;
				request.SearchKey = search_key;

				var response = ServiceCall.Run(() => _f1Service.SelnCode_DoGetList(request));
				ThrowIfResponseHasErrors(response);

				items = response.SelnCodes;
				success = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return success;
		}


		/// <summary>
		/// Lists all ledgers with no filter, and returns true or throws like the other list
		/// methods.
		/// </summary>
		internal bool GetLedgers(out Ledger_Item[] items)
		{
			bool success = false;
			items = null;

			try
			{
				var request = new Ledger_DoGetList_Request();
				request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.GL.LEDGRLST.WS");

                var response = ServiceCall.Run(() => _f1Service.Ledger_DoGetList(request));
				ThrowIfResponseHasErrors(response);

				items = response.Ledgers;
				success = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return success;
		}


		/// <summary>
		/// Lists the accounts of the named ledger, and returns true or throws like the other list
		/// methods.
		/// </summary>
		public bool GetLedgerAccounts(string ledger_name, out LedgerAccount_Item[] items)
		{
			bool success = false;
			items = null;

			try
			{
				var request = new LedgerAccount_DoGetList_Request();
				request.Auth = (Authentication)GetAuthentication(new Authentication(), "$F1.GL.LDGACCLST.WS");

				request.LedgerName = ledger_name;

                var response = ServiceCall.Run(() => _f1Service.LedgerAccount_DoGetList(request));
				ThrowIfResponseHasErrors(response);

				items = response.LedgerAccounts;
				success = true;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return success;
		}
	}
}
