/*
 * Turns one field of a property set into an editable value: the field's control and data type
 * strings choose an editor kind, which decides whether option lists are fetched from the service,
 * how the value is validated and how it is written out as text. Lookup fields open a lookup dialog
 * and raise LookupItemSelected with the chosen option, leaving it to the subscriber to copy values
 * into fields. A derived sample class fills the same properties through the protected constructor
 * for design-time previews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    public class PropertySetFieldViewModel : ObservableObject
    {
        #region Dependencies

        readonly IContext _context;
        readonly ServiceClient _client;

        #endregion

        #region Fields

        /// <summary>
        /// Taken from the field's caption and used in lookup dialog titles and validation messages.
        /// </summary>
        public string Name { get; protected set; }

        public PropertySet PropertySet { get; }

        public PropertySetField Field { get; }

        public EditorTypes EditorType { get; protected set; }

        /// <summary>
        /// Set only for Text editors, from the field's DataLength; other editors leave it at zero.
        /// </summary>
        public int MaxTextLength { get; }

        #endregion

        #region Properties

        public bool IsRequired { get; protected set; }

        private object _value;
        public object Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }

        private List<string> _listItems;
        public List<string> ListItems
        {
            get { return _listItems; }
            set { SetProperty(ref _listItems, value); }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Leaves context, client, PropertySet, Field and ShowLookupCommand null; it is used by the
        /// derived sample class.
        /// </summary>
        protected PropertySetFieldViewModel() { }

        public PropertySetFieldViewModel(IContext context, ServiceClient client, PropertySet property_set, PropertySetField property_set_field)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));

            PropertySet = property_set ?? throw new ArgumentNullException(nameof(property_set));
            Field = property_set_field ?? throw new ArgumentNullException(nameof(property_set_field));

            Name = property_set_field.Caption;

            // EditorType must be known before the switch below, since it decides which extra data
            // is loaded.
            EditorType = DetermineEditorType();

            IsRequired = property_set_field.Required;

            switch (EditorType)
            {
                case EditorTypes.Combo:
                case EditorTypes.List:
                    // Options are fetched from the service during construction, so building a
                    // combo or list field blocks on that call; ListItems is null if the call fails
                    // or returns nothing.
                    this.ListItems = GetListItems();
                    break;
                case EditorTypes.Text:
                    MaxTextLength = this.Field.DataLength;
                    break;
            }
            ShowLookupCommand = new DelegateCommand(OnShowLookup);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Optional fields always pass. For a required field null fails; combo and list values must
        /// appear in ListItems; lookup and text values must not be an empty string; check and date
        /// values pass once non-null.
        /// </summary>
        public bool IsValid()
        {
            if (IsRequired)
            {
                if (Value == null)
                {
                    return false;
                }

                switch (EditorType)
                {
                    case EditorTypes.Combo:
                    case EditorTypes.List:
                        // The cast relies on List<string> being covariant to IEnumerable<object>.
                        // If ListItems is null because loading failed, the value is invalid.
                        if (ListItems == null || !((IEnumerable<object>)ListItems).Contains(Value))
                        {
                            return false;
                        }
                        break;
                    case EditorTypes.Lookup:
                    case EditorTypes.Text:
                        var value = Value as string;
                        // A non-string value skips this check; only an empty string fails, so ""
                        // fails while "a" passes.
                        if (value != null && string.IsNullOrEmpty(value))
                        {
                            return false;
                        }
                        break;

                }
            }

            return true;
        }

        #endregion

        #region Event Handlers

        public event Action<FieldOption> LookupItemSelected;

        #endregion

        #region Commands

        public DelegateCommand ShowLookupCommand { get; }

        #endregion


        #region ControlType

        public enum EditorTypes
        {
            Check,
            Combo,
            Date, 
            List,
            Lookup,
            Text
        }

        #endregion



        #region Methods
        /// <summary>
        /// The tests run in this order with case-sensitive Contains, and the first match wins:
        /// ControlType "LIST BOX" with DataType "DATE" becomes Date, while ControlType "COMBO" with
        /// the same data type stays Combo. Anything unmatched falls back to Text.
        /// </summary>
        private EditorTypes DetermineEditorType()
        {
            if (Field.ControlType.Contains("COMBO"))
            {
                return EditorTypes.Combo;
            }
            else if (Field.DataType.Contains("DATE"))
            {
                return EditorTypes.Date;
            }
            else if (Field.ControlType.Contains("LIST BOX"))
            {
                return EditorTypes.List;
            }
            else if (Field.ControlType.Contains("LOOKUP"))
            {
                return EditorTypes.Lookup;
            }
            else if (Field.ControlType.Contains("CHECK"))
            {
                return EditorTypes.Check;
            }
            else
            {
                return EditorTypes.Text;
            }
        }

        private void OnShowLookup()
        {
            try
            {
                var value = this.Value as string;

                using (var dialog = new LookupList_Form(_context, _client, false))
                {
                    dialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    // The current text value is passed as the starting value; the out list holds
                    // the options picked in the dialog.
                    var result = dialog.ShowDialog(Name + " options list", PropertySet.Name, Field.FieldName, value, null, IntPtr.Zero, out var options);
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // Only the first picked option is forwarded; the subscriber decides which
                        // fields receive its column values.
                        OnLookupItemSelected(options.FirstOrDefault());
                    }
                    else
                    {
                        _context.Logger.LogInformation("Query returned no results");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are reported through the context rather than the message box used
                // elsewhere in this class.
                _context.LogUserErrorMessage("An Error Occurred while retrieving results: {0}", ex.Message);
            }
        }

        private void OnLookupItemSelected(FieldOption lookup_item)
        {
            LookupItemSelected?.Invoke(lookup_item);
        }

        private void OnLogUserError(string error_message)
        {
            MessageBox.Show(error_message, "", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private List<string> GetListItems()
        {
            try
            {
                var response = _client.GetPropertySetFieldOptionsAsync(PropertySet.Name, Field.FieldName, "")
                                            .GetAwaiter()
                                            .GetResult();
               
                if (response.Success)
                {
                    var result = response.Value;

                    if (result != null && result.Count() > 0)
                    {
                        // Only the first column of the result is used as display text, so each row
                        // maps to one string.
                        var display_column = result.Columns.First();

                        return result
                                    .Select(i => i.GetValue(display_column))
                                    .ToList();
                    }
                }
                else
                {
                    OnLogUserError("Get lookup items failed. " + response.ErrorMessage);
                    return null;
                }
            }
            catch (Exception ex)
            {
                _context.Logger.LogWarning(ex, ex.ToString());
                OnLogUserError("GetListItems Ex: " + ex.Message);
                return null;
            }
            // Reached when the call succeeds but returns no rows, so an empty option set also
            // yields null rather than an empty list.
            return null;
        }

        /// <summary>
        /// Produces the text sent to the service: null gives an empty string, check values become
        /// "True" or "False", dates use the round-trip "o" pattern, and other values go through
        /// Convert.ToString. A check or date value that Convert cannot handle throws from here.
        /// </summary>
        public string GetFormattedValue()
        {
            var formatted_value = "";

            //format value using data type
            if (Value != null)
            {
                switch (EditorType)
                {
                    case EditorTypes.Check:
                        formatted_value = Convert.ToBoolean(Value) ? "True" : "False";
                        break;
                    case EditorTypes.Date:
                        formatted_value = Convert.ToDateTime(Value).ToString("o");
                        break;
                    default:
                        formatted_value = Convert.ToString(Value);
                        break;
                }
            }

            return formatted_value;
        }
#endregion
    }

    /// <summary>
    /// Design-time data: a required combo whose value is one of its two items, so IsValid returns
    /// true for it.
    /// </summary>
    public class SamplePropertySetFieldViewModel : PropertySetFieldViewModel
    {
        public SamplePropertySetFieldViewModel()
        {
            Name = "Combo Field";
            EditorType = EditorTypes.Combo;
            IsRequired = true;
            ListItems = new List<string>() { "Option 1", "Option 2" };
            Value = "Option 2";
        }
    }
}
