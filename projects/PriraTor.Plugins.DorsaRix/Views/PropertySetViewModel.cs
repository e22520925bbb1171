/*
 * Groups the field view models of one property set into a collapsible section. The constructor
 * builds a PropertySetFieldViewModel per field and subscribes to its lookup event, so a lookup
 * pick on any field fills matching sibling fields. Validate and ReadValues pass over all fields in
 * order, and the close command raises Close only for sections that are not required.
 */
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Wpf;
using DorsaRix.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public class PropertySetViewModel : BindableBase
    {
        private readonly IXConnection _client;
        private readonly Connection_Class _connection;
        private readonly PluginLogger _logger;
        private String _name;
        private bool _isExpanded;
        private IEnumerable<PropertySetFieldViewModel> _fields;

        public PropertySet_Class PropertySet { get; protected set; }
        public bool IsRequired { get; protected set; }
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value); }
        }
        public IEnumerable<PropertySetFieldViewModel> Fields
        {
            get { return _fields; }
            set { SetProperty(ref _fields, value); }
        }

        public event EventHandler Close;

        public RelayCommand ExpandCommand { get; }
        public RelayCommand CloseCommand { get; }

        protected PropertySetViewModel() { }
        public PropertySetViewModel(Connection_Class connection, PropertySet_Class property_set, bool is_required)
        {
            _connection = connection;
            _client = connection.IXConnector;
            _logger = connection.PluginLogger;

            PropertySet = property_set;
            IsRequired = is_required;
            Name = property_set.Caption;
            IsExpanded = true;
            // ToList runs the projection once; without it every enumeration of Fields would build
            // new field view models, each querying its options again and losing values already
            // entered.
            Fields = property_set.Fields
                .Select(@field =>
                {
                    var field_vm = new PropertySetFieldViewModel(_connection, property_set, @field);
                    field_vm.LookupItemSelected += PopulateValuesWithLookupItem;
                    return field_vm;
                })
                .ToList();
            ExpandCommand = new RelayCommand(OnExpand);
            CloseCommand = new RelayCommand(OnClose, CanClose);
        }

        /// <summary>
        /// Copies each column of the picked option's row into the field whose FieldName equals the
        /// column name exactly, skipping columns with no matching field. Empty values become null
        /// for non-Text editors, so a Check or Date field makes ReadValue write "" instead of
        /// passing an empty string to Convert.ToBoolean or Convert.ToDateTime, which throw
        /// FormatException on it.
        /// </summary>
        private void PopulateValuesWithLookupItem(FieldOption field_option)
        {
            foreach (var column in field_option.Parent.Columns)
            {
                var field_vm = Fields.FirstOrDefault(f => f.Field.FieldName.Equals(column.Name));
                if (field_vm != null)
                {
                    string value = field_option.GetValue(column);
                    if (string.IsNullOrEmpty(value) && field_vm.EditorType != PropertySetFieldViewModel.EditorTypes.Text)
                    {
                        value = null;
                    }
                    field_vm.Value = value;
                }
            }
        }

        /// <summary>
        /// Checks every field without stopping at the first failure, appends one message per
        /// invalid field to the caller's list, and returns false if any field failed.
        /// </summary>
        public bool Validate(List<string> validation_errors)
        {
            bool is_valid = true;
            foreach (var f in Fields)
            {
                if (!f.IsValid())
                {
                    validation_errors.Add($"{Name}: The field \"{f.Name}\" is mandatory.");
                    is_valid = false;
                }
            }
            return is_valid;
        }

        internal void ReadValues(FieldValuesBuilder_Class field_builder)
        {
            foreach (var field_vm in Fields)
            {
                field_vm.ReadValue(field_builder);
            }
        }

        private void OnExpand()
        {
            IsExpanded = !IsExpanded;
        }

        private void OnClose()
        {
            Close?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// A required section cannot be closed, so the close command stays disabled while
        /// IsRequired is true.
        /// </summary>
        private bool CanClose()
        {
            return !IsRequired;
        }
    }

    public class SamplePropertySetViewModel : PropertySetViewModel
    {
        public SamplePropertySetViewModel()
        {
            Name = "Correspondence";
            IsRequired = true;
            IsExpanded = true;
            Fields = new List<PropertySetFieldViewModel>
            {
                new SamplePropertySetFieldViewModel()
            };
        }
    }
}
