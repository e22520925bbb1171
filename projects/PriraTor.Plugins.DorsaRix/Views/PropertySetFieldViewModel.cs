/*
 * Backs one editable field of a property set: the constructor picks an editor kind from the
 * field's control and data type strings, loads option lists for Combo and List editors through the
 * connection, and exposes Value for binding. IsValid checks Value against the required flag and
 * editor kind, and ReadValue converts it to a string and adds it to a FieldValuesBuilder_Class. A
 * Lookup editor opens a modal list form and hands the chosen option out through LookupItemSelected
 * instead of setting Value itself.
 */
using PriraTor.Plugins.DorsaRix.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Wpf;
using DorsaRix.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public class PropertySetFieldViewModel : BindableBase
    {
        private readonly IXConnection _client;
        private readonly Connection_Class _connection;
        private readonly PluginLogger _logger;
        private object _value;
        /// <summary>
        /// Stays null for editors other than Combo and List, and when loading fails or returns no
        /// options.
        /// </summary>
        private List<string> _listItems;

        public string Name { get; protected set; }
        public PropertySet_Class PropertySet { get; }
        public PropertySetField_Class Field { get; }
        public EditorTypes EditorType { get; protected set; }
        /// <summary>
        /// Set only for Text editors, from Field.DataLength; it stays 0 for every other editor
        /// kind.
        /// </summary>
        public int MaxTextLength { get; }
        public bool IsRequired { get; protected set; }
        public object Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }
        public List<string> ListItems
        {
            get { return _listItems; }
            set { SetProperty(ref _listItems, value); }
        }

        /// <summary>
        /// A field that is not required is always valid. A required field fails on a null Value,
        /// Lookup and Text fail on an empty string, and Check and Date pass on any non-null value.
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
                        // Combo and List values must match one of the loaded options exactly; a
                        // typed value not in ListItems fails a required check. If ListItems is
                        // null because loading failed, the check returns false.
                        if (ListItems == null || !ListItems.Cast<object>().Contains(Value))
                        {
                            return false;
                        }
                        break;
                    case EditorTypes.Lookup:
                    case EditorTypes.Text:
                        if (Value is string str && string.IsNullOrEmpty(str))
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// The owning PropertySetViewModel subscribes to this to copy the option's columns into
        /// matching sibling fields.
        /// </summary>
        public event Action<FieldOption> LookupItemSelected;

        public RelayCommand ShowLookupCommand { get; }

        protected PropertySetFieldViewModel() { }
        public PropertySetFieldViewModel(Connection_Class connection, PropertySet_Class property_set, PropertySetField_Class property_set_field)
        {
            _connection = connection;
            _client = connection.IXConnector;
            _logger = connection.PluginLogger;

            PropertySet = property_set;
            Field = property_set_field;
            Name = property_set_field.Caption;
            EditorType = DetermineEditorType();
            IsRequired = property_set_field.Required;
            // EditorType has to be set before this switch, which uses it to decide between
            // querying options and recording a text length; the option query runs during
            // construction and can show a message box.
            switch (EditorType)
            {
                case EditorTypes.Combo:
                case EditorTypes.List:
                    ListItems = GetListItems();
                    break;
                case EditorTypes.Text:
                    MaxTextLength = Field.DataLength;
                    break;
            }

            ShowLookupCommand = new RelayCommand(OnShowLookup);
        }
        /// <summary>
        /// Tests run in a fixed order and the first match wins, using case-sensitive substring
        /// checks, so a field whose ControlType contains COMBO becomes a Combo editor even when its
        /// DataType contains DATE; a field matching none of the tests becomes Text.
        /// </summary>
        private EditorTypes DetermineEditorType()
        {
            if (Field.ControlType.Contains("COMBO"))
                return EditorTypes.Combo;
            if (Field.DataType.Contains("DATE"))
                return EditorTypes.Date;
            if (Field.ControlType.Contains("LIST BOX"))
                return EditorTypes.List;
            if (Field.ControlType.Contains("LOOKUP"))
                return EditorTypes.Lookup;
            if (Field.ControlType.Contains("CHECK"))
                return EditorTypes.Check;
            return EditorTypes.Text;
        }
        private void OnShowLookup()
        {
            try
            {
                // Only a string Value is passed as the current selection, so any other value opens
                // the dialog with no preselection.
                string selected = Value as string;
                using (var frm = new LookupList_Form(_connection))
                {
                    try
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        // Only an OK result raises LookupItemSelected with the option from the out
                        // parameter; any other result is only logged at info level.
                        if (frm.ShowDialog($"{Name} options list", PropertySet.Name, Field.FieldName, selected, out FieldOption selected_item) == DialogResult.OK)
                        {
                            OnLookupItemSelected(selected_item);
                        }
                        else
                        {
                            _logger.LogInfoNormal("Query returned no results");
                        }
                    }
                    catch
                    {
                        // Reports the connector's LastErrorMessage rather than the exception text;
                        // the outer handler only sees exceptions from creating or disposing the
                        // form.
                        _connection.PluginLogger.LogWarnNormal(_connection.IXConnector.LastErrorMessage);
                        _connection.PluginLogger.LogUserErrorMessage(_connection.IXConnector.LastErrorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                _connection.PluginLogger.LogUserErrorMessage("An Error Occurred while retrieving results: {0}", ex.Message);
            }
        }
        private void OnLookupItemSelected(FieldOption lookup_item)
        {
            LookupItemSelected?.Invoke(lookup_item);
        }
        private void OnLogUserError(string error_message)
        {
            System.Windows.MessageBox.Show(error_message, "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }


        /// <summary>
        /// Queries the options with an empty third argument and keeps only the first column's value
        /// of each option, in returned order. Returns null when the call throws or yields no
        /// options; a false return is logged and shown, but any options still returned are used.
        /// </summary>
        private List<string> GetListItems()
        {
            try
            {
                if (!_client.GetPropertySetFieldOptions(PropertySet.Name, Field.FieldName, "", out FieldOptions field_options))
                {
                    _logger.LogWarnNormal("Get Lookup Items Failed - " + _client.LastErrorMessage);
                    OnLogUserError("Get Lookup Items Failed - " + _client.LastErrorMessage);
                }
                if (field_options != null && field_options.Count() > 0)
                {
                    FieldOptionColumn display_column = field_options.Columns.First();
                    return field_options.Select(i => i.GetValue(display_column)).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
                OnLogUserError("GetListItems Ex: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Always adds one entry at row index 0, writing an empty string when Value is null. Check
        /// values become "True" or "False", and Date values use the round-trip "o" format.
        /// </summary>
        internal void ReadValue(FieldValuesBuilder_Class field_builder)
        {
            string value = "";
            if (Value != null)
            {
                switch (EditorType)
                {
                    case EditorTypes.Check:
                        value = Convert.ToBoolean(Value) ? "True" : "False";
                        break;
                    case EditorTypes.Date:
                        value = Convert.ToDateTime(Value).ToString("o");
                        break;
                    default:
                        value = Convert.ToString(Value);
                        break;
                }
            }
            field_builder.AddPropertySetField(PropertySet.Name, 0, Field.FieldName, value);
        }

        public enum EditorTypes
        {
            Check, Combo, Date, List, Lookup, Text
        }
    }

    /// <summary>
    /// Built through the protected constructor with no connection: a required Combo field whose
    /// Value "Option 2" is in ListItems, so IsValid returns true.
    /// </summary>
    public class SamplePropertySetFieldViewModel : PropertySetFieldViewModel
    {
        public SamplePropertySetFieldViewModel()
        {
            Name = "Combo Field";
            EditorType = EditorTypes.Combo;
            IsRequired = true;
            ListItems = new List<string> { "Option 1", "Option 2" };
            Value = "Option 2";
        }
    }
}
