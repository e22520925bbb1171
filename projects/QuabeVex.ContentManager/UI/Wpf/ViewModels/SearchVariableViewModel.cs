/*
 * Holds one editable search variable row: its name, a data type from VariableDataTypes, a value, a
 * minimum and maximum, before and after search modifiers, and a save flag. Text values are stored
 * exactly as entered, and nothing here parses or validates them. Setters route through the base
 * SetProperty for strings and SetValueProperty for the enum and bool.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Import;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.ViewModels
{
    class SearchVariableViewModel : ObservableObject
    {
        string _name;
        VariableDataTypes _dataType;
        string _value;
        /// <summary>
        /// Minimum and Maximum stay text, and nothing checks that Minimum is below Maximum or that
        /// either fits DataType.
        /// </summary>
        string _minimum;
        string _maximum;
        string _beforeSearchModifier;
        string _afterSearchModifier;
        bool _saveOnCompletion;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public VariableDataTypes DataType
        {
            get => _dataType;
            set => SetValueProperty(ref _dataType, value);
        }

        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public string Minimum
        {
            get => _minimum;
            set => SetProperty(ref _minimum, value);
        }

        public string Maximum
        {
            get => _maximum;
            set => SetProperty(ref _maximum, value);
        }

        public string BeforeSearchModifier
        {
            get => _beforeSearchModifier;
            set => SetProperty(ref _beforeSearchModifier, value);
        }

        public string AfterSearchModifier
        {
            get => _afterSearchModifier;
            set => SetProperty(ref _afterSearchModifier, value);
        }

        public bool SaveOnCompletion
        {
            get => _saveOnCompletion;
            set => SetValueProperty(ref _saveOnCompletion, value);
        }
    }
}
