/*
 * Holds one editable update field row, made of a name, a data type from FieldDataTypes and the
 * value as text, each set through the base SetProperty or SetValueProperty helper.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Import;
using PriraTor.UI.Wpf.Framework;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf.ViewModels
{
    class UpdateFieldViewModel : ObservableObject
    {
        string _name;
        FieldDataTypes _dataType;
        string _value;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public FieldDataTypes DataType
        {
            get => _dataType;
            set => SetValueProperty(ref _dataType, value);
        }

        /// <summary>
        /// Value is not converted or checked against DataType here.
        /// </summary>
        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }
    }
}
