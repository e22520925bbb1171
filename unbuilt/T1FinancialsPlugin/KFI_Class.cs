/*
 * Provides an IKFI field browser for chart account numbers held by the financials service reached
 * through Connection_Class. The constructor builds the user-configurable parameters. BrowseField
 * reads them back and runs one of three modes: an account-number picker dialog, a lookup that
 * fills display and hidden values from {Property} templates resolved by
 * ChartAccountValidateItemReader, or a validation that blanks the value when the service rejects
 * it. EditCustomParameter helps build those templates, and FieldReturnsHiddenData reports hidden
 * output only for a lookup with an output format. On each instance, the first BrowseField call
 * does no browsing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using T1FinancialsPlugin.F1Services;
using Helper = PriraTor.Interfaces.Helper;

namespace T1FinancialsPlugin
{
	class KFI_Class : IKFI
	{
		/// <summary>
		/// These ids are the keys later passed to PluginHelper.GetParameterValue, so each must
		/// match the id registered in the constructor.
		/// </summary>
		private const string BROWSE_MODE_PARAM_ID = "BrowseMode";
		private const string LEDGER_CODE_PARAM_ID = "LedgerCode";
		private const string PROCESSING_GROUP_PARAM_ID = "ProcessingGroup";
		private const string ACCOUNT_NUMBER = "AccountNumber";
		private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
		private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

		/// <summary>
		/// The mode names are both the choices shown to the user and the labels of the switch in
		/// BrowseField, so changing one text changes both.
		/// </summary>
		private const string BROWSE_ACCOUNT_NUMBER = "Account Number";
		private const string LOOKUP_CHART_ACCOUNT_DETAILS = "Lookup Chart Account Details";
		private const string VALIDATE_ACCOUNT_NUMBER = "Validate Account Number";

		private readonly string[] BROWSE_MODES = new string[] { BROWSE_ACCOUNT_NUMBER, LOOKUP_CHART_ACCOUNT_DETAILS, VALIDATE_ACCOUNT_NUMBER };

		private Connection_Class _connection;
		private UserConfigurableParameter[] _fieldParameters;
		/// <summary>
		/// Stays false until the first BrowseField call on this instance.
		/// </summary>
		private bool _isConnected;

		internal KFI_Class(Connection_Class connection)
		{
			_connection = connection;

			var helper = new Helper();

			var param = helper.CreateLookupParameter(BROWSE_MODE_PARAM_ID, "Browse for", ParameterType.TYPE_CHOICE, BROWSE_ACCOUNT_NUMBER, "", ref BROWSE_MODES, true);
			helper.AddParameter(ref _fieldParameters, ref param);
			param = helper.CreateParameter(LEDGER_CODE_PARAM_ID, "Ledger Code", ParameterType.TYPE_STRING, "GL", "Enter the ledger code to use when browsing the account numbers", false);
			helper.AddParameter(ref _fieldParameters, ref param);
			param = helper.CreateParameter(PROCESSING_GROUP_PARAM_ID, "Processing Group", ParameterType.TYPE_STRING, "GENCA", "Enter the processing group to use when browsing account numbers", false);
			helper.AddParameter(ref _fieldParameters, ref param);

			// Read only in the lookup mode, after placeholder replacement.
			param = helper.CreateParameter(ACCOUNT_NUMBER, BROWSE_ACCOUNT_NUMBER, ParameterType.TYPE_STRING, "", "The account number to use when looking up chart account details", false);
			helper.AddParameter(ref _fieldParameters, ref param);

			param = helper.CreateParameter(DISPLAY_VALUE_FORMAT, "Display Value Format", ParameterType.TYPE_MULTI_STRING, "", "Specify the format to use for the display value returned from the selected item (ie. \"{Short Description}\")", false);
			helper.AddParameter(ref _fieldParameters, ref param);
			param = helper.CreateParameter(HIDDEN_VALUE_FORMAT, "Output Value Format", ParameterType.TYPE_MULTI_STRING, "", "Specify the format to use for the output value returned from the selected item (ie. \"{Formatted Account Number}\")", false);
			helper.AddParameter(ref _fieldParameters, ref param);
		}

		public int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
		{
			try
			{
				// The first call on an instance only sets the flag and returns 2. Every later call
				// does the real work.
				if (!_isConnected)
				{
					_isConnected = true;
					return 2;
				}

				var browse_mode = PluginHelper.GetParameterValue(field_parameters, BROWSE_MODE_PARAM_ID);
				// Ledger code and processing group pass through the connection's placeholder
				// replacement before any service call.
				var ledger_code = _connection.Settings.ReplacePlaceholders(PluginHelper.GetParameterValue(field_parameters, LEDGER_CODE_PARAM_ID), true, false, false);
				var processing_group = _connection.Settings.ReplacePlaceholders(PluginHelper.GetParameterValue(field_parameters, PROCESSING_GROUP_PARAM_ID), true, false, false);

				// With no incoming value, validation mode returns 1 at once because there is
				// nothing to check. Otherwise a single empty slot is created so the dialog and the
				// validation step can use values_out[0].
				if (values_out == null || values_out.Length == 0)
				{
					if (_connection.Settings.IsValidationMode)
						return 1;

					values_out = new[] {""};
				}

				switch (browse_mode)
				{
					case BROWSE_ACCOUNT_NUMBER:
					{
						using (var dialog = new AccountNumber_Form(_connection.Settings, _connection.Logger))
						{
							// The dialog edits values_out[0] in place through ref. OK returns 1,
							// while cancel falls through to the final return of 0.
							if (dialog.ShowDialog(SettingStores.PluginKfiField, _connection.FinancialsProxy, ledger_code, processing_group, ref values_out[0]) == DialogResult.OK)
								return 1;
						}
						break;
					}
					case LOOKUP_CHART_ACCOUNT_DETAILS:
					{
						var account_number = _connection.Settings.ReplacePlaceholders(PluginHelper.GetParameterValue(field_parameters, ACCOUNT_NUMBER), true, false, false);
						var display_value_format = PluginHelper.GetParameterValue(field_parameters, DISPLAY_VALUE_FORMAT);
						var output_value_format = PluginHelper.GetParameterValue(field_parameters, HIDDEN_VALUE_FORMAT);

						// An account number that is empty after replacement ends with 0 and makes
						// no service call.
						if (string.IsNullOrEmpty(account_number))
						{
							break;
						}

						string ledger2;
						string chart;
						// get the chart code for the ledger code and processing group.
						_connection.Logger.LogInfoNormal(string.Format("Getting ledger details: Code='{0}' ProcessingGroup='{1}'", ledger_code, processing_group));
						// Only the chart code is used, because ValidateChartAccount needs it. The
						// ledger out value is ignored.
						_connection.FinancialsProxy.GetLedgerDetails(ledger_code, processing_group, out ledger2, out chart);

						_connection.Logger.LogInfoNormal(string.Format("Validating chart account number for details: Chart='{0}' AccountNumber='{1}'", chart, account_number));
						var chart_account = _connection.FinancialsProxy.ValidateChartAccount(chart, account_number);

						var chart_account_reader = new ChartAccountValidateItemReader();

						// Each {Name} match is looked up in the reader, ignoring case. An unknown
						// name throws, and the outer catch turns that into -1.
						MatchEvaluator evaluator = (match) => chart_account_reader.GetPropertyValueAsString(chart_account, match.Groups[1].Value);

						// The pattern takes any non-empty run of characters other than '}' inside
						// braces. For example, "{Account Number} - {Short Description}" has both
						// parts replaced by the account's values.
						string value = System.Text.RegularExpressions.Regex.Replace(display_value_format, @"\{([^\}]+)\}", evaluator, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
						values_out = new[] { value };

						// hidden_values_out is replaced only when an output format is set, which
						// matches the condition in FieldReturnsHiddenData.
						if (!string.IsNullOrEmpty(output_value_format))
						{
							string output_value = System.Text.RegularExpressions.Regex.Replace(output_value_format, @"\{([^\}]+)\}", evaluator, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
							hidden_values_out = new[] { output_value };
						}
						return 1;
					}
					case VALIDATE_ACCOUNT_NUMBER:
					{
						// get the chart code for the ledger code...
						string ledger;
						string chart;
						_connection.Logger.LogInfoNormal(string.Format("Getting ledger details: Code='{0}' ProcessingGroup='{1}'", ledger_code, processing_group));
						_connection.FinancialsProxy.GetLedgerDetails(ledger_code, processing_group, out ledger, out chart);

						// A rejected account is handled here and does not reach the outer catch.
						// The message goes to Settings.ValidationErrorMessage, the value is
						// blanked, and 1 is still returned. A GetLedgerDetails failure lies
						// outside this try and yields -1.
						try
						{
							_connection.Logger.LogInfoNormal(string.Format("Validating chart account number: Chart='{0}' AccountNumber='{1}'", chart, values_out[0]));
							_connection.FinancialsProxy.ValidateChartAccount(chart, values_out[0]);
						}
						catch (Exception e)
						{
							_connection.Logger.LogInfoNormal(string.Format("Validation failed - {0}", e.Message));
							_connection.Settings.ValidationErrorMessage = e.Message;
							values_out[0] = "";
						}
						return 1;
					}
					default:
						break;
				}
				// Reached on a cancelled picker, an empty lookup account number or an unknown
				// mode.
				return 0;
			}
			catch (Exception e)
			{
				// Any other failure is logged, shown to the user and reported as -1.
				_connection.Logger.LogException(e);
				_connection.Logger.LogUserErrorMessage(e.Message);
				return -1;
			}
		}

		/// <summary>
		/// Acts only on the two format parameters in lookup mode. The chosen property name is
		/// appended in braces, so choosing "Status" adds "{Status}" to value_out and returns 1.
		/// Every other case, including cancel, returns 0.
		/// </summary>
		public int EditCustomParameter(string parameter_id, ref PriraTor.Interfaces.UserConfigurableParameter[] field_parameters, ref string value_out)
		{
			var browse_mode = PluginHelper.GetParameterValue(field_parameters, BROWSE_MODE_PARAM_ID);
			if (parameter_id == DISPLAY_VALUE_FORMAT || parameter_id == HIDDEN_VALUE_FORMAT)
			{
				if (browse_mode == LOOKUP_CHART_ACCOUNT_DETAILS)
				{
					using (var dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
					{
						// The list holds exactly the names the reader registered, each wrapped so
						// the dialog's single "Name" column can show it.
						var items = new ChartAccountValidateItemReader().PropertyNames.Select(name => new PropertyReaderItem(name)).ToArray();
						var cols = new[] { "Name" };
						PropertyReaderItem item;
						if (dialog.ShowDialog(SettingStores.PluginKfiField, "Chart Account Properties", cols, cols, items, out item) == DialogResult.OK)
						{
							value_out += string.Format("{{{0}}}", item.Name);
							return 1;
						}
					}
				}
			}
			return 0;
		}

		public UserConfigurableParameter[] FieldBrowseParameters
		{
			get { return _fieldParameters; }
		}

		/// <summary>
		/// Returns 1 only when lookup mode is selected and an output value format is present.
		/// </summary>
		public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
		{
			var browse_mode = PluginHelper.GetParameterValue(field_parameters, BROWSE_MODE_PARAM_ID);
			var output_format = PluginHelper.GetParameterValue(field_parameters, HIDDEN_VALUE_FORMAT);
			if (browse_mode == LOOKUP_CHART_ACCOUNT_DETAILS && !string.IsNullOrEmpty(output_format))
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Always reports that the field uses its own dialog.
		/// </summary>
		public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
		{
			return 1;
		}

		/// <summary>
		/// Wraps a property name for ChooseFromList_Form. Its Name property is the one column
		/// passed to the dialog.
		/// </summary>
		private struct PropertyReaderItem
		{
			public PropertyReaderItem(string name)
			{
				Name = name;
			}

			public string Name { get; set; }
		}
	}
}
