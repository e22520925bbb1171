/*
 * Groups the field view models of one property set into an expandable section, builds them from
 * the set's fields and wires each field's lookup selection back into the whole set, so one picked
 * lookup row can fill several fields. It validates all fields into a shared error list and turns
 * their formatted values into an update payload. Required sets cannot be closed; closing an
 * optional one raises Close for the owner to handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.UI.Wpf.Framework;
using PriraTor.Connectors.MelriDex.Library;
using System.Windows;

namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    public class PropertySetViewModel : ObservableObject
    {

        #region Dependencies

        readonly IContext _context;
        readonly ServiceClient _client;

        #endregion

        #region Properties
        public PropertySet PropertySet { get; set; }
        public bool IsRequired { get; set; }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetValueProperty(ref _isExpanded, value); }
        }
        
        private IEnumerable<PropertySetFieldViewModel> _fields;
        public IEnumerable<PropertySetFieldViewModel> Fields
        {
            get { return _fields; }
            set { SetProperty(ref _fields, value); }
        }
        #endregion

        #region Constructors

        protected PropertySetViewModel() { }

        public PropertySetViewModel(IContext context, ServiceClient client, PropertySet property_set, bool is_required)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            _client = client ?? throw new ArgumentNullException(nameof(client));

            PropertySet = property_set ?? throw new ArgumentNullException(nameof(property_set));

            IsRequired = is_required;
            Name = property_set.Caption;
            IsExpanded = true;
            // ToList builds the field view models once; a lazy Select would rebuild them, and
            // fetch their options again, on every enumeration, losing entered values and the event
            // subscriptions.
            Fields = property_set.Fields.Select(field =>
            {
                var fieldViewModel = new PropertySetFieldViewModel(_context, _client, property_set, field);
                fieldViewModel.LookupItemSelected += PopulateValuesWithLookupItem;
                return fieldViewModel;
            }).ToList();

            ExpandCommand = new DelegateCommand(OnExpand);
            CloseCommand = new DelegateCommand(OnClose, CanClose);
        }

        #endregion

        #region Event Handlers

        public event EventHandler Close;

        #endregion

        #region Commands

        public DelegateCommand ExpandCommand { get; }

        public DelegateCommand CloseCommand { get; }

        #endregion

        #region Methods
        /// <summary>
        /// Each column of the lookup result whose name equals a field name, compared
        /// case-sensitively, writes its value into that field; columns without a matching field are
        /// skipped.
        /// </summary>
        private void PopulateValuesWithLookupItem(FieldOption field_option)
        {
            foreach (var column in field_option.Parent.Columns)
            {
                var field = this.Fields.FirstOrDefault(f => f.Field.FieldName.Equals(column.Name));
                if(field != null)
                {
                    var value = field_option.GetValue(column);
                    // Empty strings become null for non-text editors, so a Date or Check field
                    // counts as unset instead of holding "", which Convert could not turn into a
                    // date or boolean in GetFormattedValue.
                    if(string.IsNullOrEmpty(value) && field.EditorType != PropertySetFieldViewModel.EditorTypes.Text)
                    {
                        value = null;
                    }
                    field.Value = value;
                }
            }
        }

        /// <summary>
        /// Checks every field rather than stopping at the first failure, adds one message per
        /// invalid field to the caller's list, which must not be null, and returns false if any
        /// field failed.
        /// </summary>
        public bool Validate(List<string> validation_errors)
        {
            var valid = true;
            foreach (var field in this.Fields)
            {
                if (!field.IsValid())
                {
                    validation_errors.Add($"{this.Name}: The field \"{field.Name}\" is mandatory.");
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Builds the update from each field's formatted text, keyed by the field name rather than
        /// its caption; Version is always 0 here, and Fields is null when the set has no field
        /// list.
        /// </summary>
        public UpdatePropertySet BuildUpdatePayload()
        {
            var set = new UpdatePropertySet()
            {
                Name = PropertySet.Name,
                Version = 0,
                Fields = Fields?.Select(field => new UpdatePropertySetField()
                {
                    Name = field.Field.FieldName,
                    Value = field.GetFormattedValue()
                }).ToList()
            };
            return set;
        }

        #endregion

        #region Event Handlers

        private void OnExpand()
        {
            this.IsExpanded = !this.IsExpanded;
        }

        private void OnClose()
        {
            Close?.Invoke(this, new EventArgs());
        }

        private bool CanClose()
        {
            // Required sets keep the close command disabled, so only optional sets can raise
            // Close.
            return !this.IsRequired;
        }
        #endregion
    }

    /// <summary>
    /// Design-time section with one sample combo field; it has no context or client, and its
    /// commands are not created.
    /// </summary>
    public class SamplePropertySetViewModel : PropertySetViewModel
    {
        public SamplePropertySetViewModel()
        {
            Name = "Correspondence";
            IsRequired = true;
            IsExpanded = true;
            Fields = new List<PropertySetFieldViewModel>()
            {
                new SamplePropertySetFieldViewModel()
            };
        }
    }
}
