/*
 * Serves an index field in three modes chosen by the "Browse for" parameter: pick an account
 * number in a dialog, look up one chart account and format its properties into display and hidden
 * values, or validate the value already in the field. The constructor registers the six field
 * parameters whose IDs BrowseField later reads back. After its first call, BrowseField resolves
 * the ledger code and processing group through the connection settings. The lookup and validate
 * modes then turn those into a chart name with GetLedgerDetails before calling
 * ValidateChartAccount. Placeholder names in the format strings come from
 * ChartAccountValidateItemReader, which also fills the property picker in EditCustomParameter.
 */
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.KFI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VelviNix.Financials.WebServices.F1Services;

namespace T1FinancialsPlugin
{
    /// <summary>
    /// Field-level lookup for PriraTor index fields: browses for, looks up or validates ledger
    /// account numbers through the connection's financials proxy.
    /// </summary>
    class KFI_Class : IKFI
    {
        /// <summary>
        /// Supplies the settings, logger and financials proxy used by every browse, lookup and
        /// validation call.
        /// </summary>
        private Connection_Class _connection;

        /// <summary>
        /// Built once in the constructor and handed to the host through FieldBrowseParameters.
        /// </summary>
        private UserConfigurableParameter[] _fieldParameters;

        /// <summary>
        /// Starts false and is set by the first BrowseField call. That call returns at once, so
        /// every later call does the real work. Nothing resets it.
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// The choices for the "Browse for" list. BrowseField switches on these exact strings, and
        /// the match is case-sensitive, so any other value makes it return 0.
        /// </summary>
        private readonly string[] BROWSE_MODES = new[] { BROWSE_ACCOUNT_NUMBER, LOOKUP_CHART_ACCOUNT_DETAILS, VALIDATE_ACCOUNT_NUMBER };

        /// <summary>
        /// Parameter IDs are used both to register the parameters and to read them back with
        /// GetParameterValue, so the two uses must stay identical.
        /// </summary>
        private const string BROWSE_MODE_PARAM_ID = "BrowseMode";

        private const string LEDGER_CODE_PARAM_ID = "LedgerCode";

        private const string PROCESSING_GROUP_PARAM_ID = "ProcessingGroup";

        private const string ACCOUNT_NUMBER = "AccountNumber";

        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";

        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        /// <summary>
        /// The mode names are both the text shown in the list and the values BrowseField compares
        /// against.
        /// </summary>
        private const string BROWSE_ACCOUNT_NUMBER = "Account Number";

        private const string LOOKUP_CHART_ACCOUNT_DETAILS = "Lookup Chart Account Details";

        private const string VALIDATE_ACCOUNT_NUMBER = "Validate Account Number";

        /// <summary>
        /// Registers the parameters in the order the host will show them. Ledger code and
        /// processing group default to "GL" and "GENCA", and both format strings start empty.
        /// </summary>
        internal KFI_Class(Connection_Class connection)
        {
            _connection = connection;

            Helper helper = new Helper();

            UserConfigurableParameter param = helper.CreateLookupParameter(BROWSE_MODE_PARAM_ID, "Browse for", ParameterType.List, BROWSE_ACCOUNT_NUMBER, String.Empty, ref BROWSE_MODES);
            helper.AddParameter(ref _fieldParameters, ref param);

            param = helper.CreateParameter(LEDGER_CODE_PARAM_ID, "Ledger Code", ParameterType.String, "GL", "Enter the ledger code to use when browsing the account numbers");
            helper.AddParameter(ref _fieldParameters, ref param);

            param = helper.CreateParameter(PROCESSING_GROUP_PARAM_ID, "Processing Group", ParameterType.String, "GENCA", "Enter the processing group to use when browsing account numbers");
            helper.AddParameter(ref _fieldParameters, ref param);

            param = helper.CreateParameter(ACCOUNT_NUMBER, "Account Number", ParameterType.String, String.Empty, "The account number to use when looking up chart account details");
            helper.AddParameter(ref _fieldParameters, ref param);

            // Text in braces, such as {Short Description}, names a ChartAccountValidateItemReader
            // property. Text outside the braces is copied as is.
            param = helper.CreateParameter(DISPLAY_VALUE_FORMAT, "Display Value Format", ParameterType.MultiLineString, String.Empty, "Specify the format to use for the display value returned from the selected item (ie. \"{Short Description}\")");
            helper.AddParameter(ref _fieldParameters, ref param);

            param = helper.CreateParameter(HIDDEN_VALUE_FORMAT, "Output Value Format", ParameterType.MultiLineString, String.Empty, "Specify the format to use for the output value returned from the selected item (ie. \"{Formatted Account Number}\")");
            helper.AddParameter(ref _fieldParameters, ref param);
        }

        public UserConfigurableParameter[] FieldBrowseParameters
        {
            get { return _fieldParameters; }
        }

        /// <summary>
        /// Returns 2 on the first call so the host retries, 1 when a value was chosen, looked up or
        /// checked, 0 when nothing was done, and -1 after logging any exception thrown along the
        /// way.
        /// </summary>
        public int BrowseField(ref UserConfigurableParameter[] field_parameters, ref string[] values_out, ref string[] hidden_values_out)
        {
            try
            {
                // This is required as the OCR is performed before the connect method is called
                if (!_isConnected)
                {
                    _isConnected = true;
                    return 2; // Return 2 to reprocess when plugin connected
                }

                string browseMode = field_parameters.GetParameterValue(BROWSE_MODE_PARAM_ID);
                // Placeholders are resolved in the ledger code and processing group before use, so
                // both may refer to other values instead of holding literal codes.
                string ledgerCode = _connection.Settings.ReplacePlaceholders(field_parameters.GetParameterValue(LEDGER_CODE_PARAM_ID), replacedGlobal: true);
                string processingGroup = _connection.Settings.ReplacePlaceholders(field_parameters.GetParameterValue(PROCESSING_GROUP_PARAM_ID), replacedGlobal: true);

                // With no incoming value there is nothing to validate, so validation mode reports
                // success at once. Otherwise one empty slot is made so that values_out[0] can be
                // read and written below.
                if (values_out == null || values_out.Length == 0)
                {
                    if (_connection.Settings.IsValidationMode)
                    {
                        return 1;
                    }
                    values_out = new[] { String.Empty };
                }

                switch (browseMode)
                {
                    case BROWSE_ACCOUNT_NUMBER:
                        // Show the dialog to select an account number
                        using (AccountNumber_Form formAccountNumber = new AccountNumber_Form(_connection.Settings, _connection.Logger))
                        {
                            // values_out[0] is passed by ref, so the dialog can replace the field
                            // value. OK gives 1, and any other result falls through to 0.
                            if (formAccountNumber.ShowDialog(SettingStores.PluginKfiField, _connection.FinancialsProxy, ledgerCode, processingGroup, ref values_out[0]) == System.Windows.Forms.DialogResult.OK)
                            {
                                return 1;
                            }
                        }
                        return 0;

                    case LOOKUP_CHART_ACCOUNT_DETAILS:
                        {
                            // This mode reads the account number from its parameter, after
                            // placeholder replacement, not from the current field value.
                            string lookupAccountNumber = _connection.Settings.ReplacePlaceholders(field_parameters.GetParameterValue(ACCOUNT_NUMBER), replacedGlobal: true);
                            string displayValueFormat = field_parameters.GetParameterValue(DISPLAY_VALUE_FORMAT);
                            string hiddenValueFormat = field_parameters.GetParameterValue(HIDDEN_VALUE_FORMAT);

                            // An empty account number stops the lookup before any call to the
                            // proxy.
                            if (String.IsNullOrEmpty(lookupAccountNumber))
                            {
                                return 0;
                            }

                            // Look up the chart account and format the values from its properties
                            string lookupGroupName, lookupChartName;
                            _connection.Logger.LogInfoNormal($"Getting ledger details: Code='{ledgerCode}' ProcessingGroup='{processingGroup}'");
                            // The chart name returned here is what ValidateChartAccount needs. A
                            // failure throws to the outer catch and gives -1.
                            _connection.FinancialsProxy.GetLedgerDetails(ledgerCode, processingGroup, out lookupGroupName, out lookupChartName);

                            _connection.Logger.LogInfoNormal($"Validating chart account number for details: Chart='{lookupChartName}' AccountNumber='{lookupAccountNumber}'");
                            // Unlike the validate mode, an exception here, such as an unknown
                            // account, is not caught locally and ends in the outer catch with -1.
                            ChartAccount_ValidateItem chartAccount = _connection.FinancialsProxy.ValidateChartAccount(lookupChartName, lookupAccountNumber);
                            ChartAccountValidateItemReader chartAccountReader = new ChartAccountValidateItemReader();
                            // Each {Name} match is replaced by that property as a string. For
                            // example, with account number 1234 and description "Office
                            // Stationery", "{Account Number} - {Short Description}" becomes "1234
                            // - Stationery". An unknown name throws and fails the whole lookup.
                            MatchEvaluator evaluator = match => chartAccountReader.GetPropertyValueAsString(chartAccount, match.Groups[1].Value);

                            string displayValue = Regex.Replace(displayValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase);
                            // The field gets exactly one display value, whatever it held before.
                            values_out = new[] { displayValue };

                            // Hidden output is written only when a hidden format is set, which is
                            // the same condition FieldReturnsHiddenData reports.
                            if (!String.IsNullOrEmpty(hiddenValueFormat))
                            {
                                string hiddenValue = Regex.Replace(hiddenValueFormat, @"\{([^\}]+)\}", evaluator, RegexOptions.IgnoreCase);
                                hidden_values_out = new[] { hiddenValue };
                            }
                        }
                        break;

                    case VALIDATE_ACCOUNT_NUMBER:
                        // This mode checks the value already in the field, not the Account Number
                        // parameter.
                        string accountNumber = values_out[0];

                        // Validate the current account number

                        string groupName, chartName;
                        _connection.Logger.LogInfoNormal($"Getting ledger details: Code='{ledgerCode}' ProcessingGroup='{processingGroup}'");
                        // This call is outside the inner try, so a ledger lookup failure gives -1
                        // and does not count as a validation failure.
                        _connection.FinancialsProxy.GetLedgerDetails(ledgerCode, processingGroup, out groupName, out chartName);

                        // A rejected account is not treated as an error: the message is stored for
                        // the host, the field is blanked, and the method still returns 1.
                        try
                        {
                            _connection.Logger.LogInfoNormal($"Validating chart account number: Chart='{chartName}' AccountNumber='{accountNumber}'");
                            _connection.FinancialsProxy.ValidateChartAccount(chartName, accountNumber);
                        }
                        catch (Exception exception)
                        {
                            _connection.Logger.LogInfoNormal($"Validation failed - {exception.Message}");
                            _connection.Settings.ValidationErrorMessage = exception.Message;
                            values_out[0] = String.Empty;
                        }
                        break;

                    default:
                        return 0;
                }

                // Reached only by the lookup and validate modes. The browse mode and unknown modes
                // return earlier.
                return 1;
            }
            catch (Exception exception)
            {
                // Logs the full exception and shows its message to the user before falling through
                // to -1.
                _connection.Logger.LogException(exception);
                _connection.Logger.LogUserErrorMessage(exception.Message);
            }

            return -1;
        }

        /// <summary>
        /// Returns 1 only in lookup mode with a non-empty hidden format, matching the one case
        /// where BrowseField sets hidden_values_out.
        /// </summary>
        public int FieldReturnsHiddenData(ref UserConfigurableParameter[] field_parameters)
        {
            string browseMode = field_parameters.GetParameterValue(BROWSE_MODE_PARAM_ID);
            string hiddenValueFormat = field_parameters.GetParameterValue(HIDDEN_VALUE_FORMAT);
            if (browseMode == LOOKUP_CHART_ACCOUNT_DETAILS && !String.IsNullOrEmpty(hiddenValueFormat))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Returns 1 whatever the parameters hold, so the host never shows its own dialog for this
        /// field.
        /// </summary>
        public int FieldUsesOwnDialog(ref UserConfigurableParameter[] field_parameters)
        {
            return 1;
        }

        /// <summary>
        /// Helps build the two format strings. In lookup mode it lists the reader's property names
        /// and appends the chosen one in braces, so "{Account Number}" plus "Description" gives
        /// "{Account Number}{Description}". Any other parameter, mode or a cancelled dialog returns
        /// 0 and leaves value_out unchanged.
        /// </summary>
        public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] field_parameters, ref string value_out)
        {
            string browseMode = field_parameters.GetParameterValue(BROWSE_MODE_PARAM_ID);

            if (parameter_id == DISPLAY_VALUE_FORMAT || parameter_id == HIDDEN_VALUE_FORMAT)
            {
                if (browseMode == LOOKUP_CHART_ACCOUNT_DETAILS)
                {
                    using (var dialog = new ChooseFromList_Form(_connection.Settings, _connection.Logger))
                    {
                        // The names come from a new reader, so the list holds exactly the names
                        // BrowseField can resolve.
                        var itemProperties = new ChartAccountValidateItemReader().PropertyNames.Select(name => new PropertyReaderItem(name)).ToArray();

                        // The same one-entry array serves as both the property to read and the
                        // column heading, giving a single "Name" column.
                        string[] propertyOutputs = new[] { nameof(PropertyReaderItem.Name) };

                        if (dialog.ShowDialog(SettingStores.PluginKfiField, "Chart Account Properties", propertyOutputs, propertyOutputs, itemProperties, out var selectedPropertyReaderItem) == System.Windows.Forms.DialogResult.OK)
                        {
                            value_out += "{" + selectedPropertyReaderItem.Name + "}";
                            return 1;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Wraps a property name so the list dialog can show it through the Name property.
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
