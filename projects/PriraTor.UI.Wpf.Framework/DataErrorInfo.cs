/*
 * Holds a validation message per property for IDataErrorInfo bindings. RaiseError stores a message
 * and notifies that property so its binding reads the indexer again. Clear empties everything and
 * notifies all properties at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PriraTor.UI.Wpf.Framework
{
    public class DataErrorInfo : ObservableObject, IDataErrorInfo
    {
        // Public-facing properties.
        public string Error { get; private set; } = string.Empty;
        /// <summary>
        /// Lookups ignore case under the current culture; a property with no stored message reports
        /// an empty string, which bindings treat as valid.
        /// </summary>
        public string this[string property_name] => _propertyErrors.TryGetValue(property_name, out string error) ? error : string.Empty;

        readonly Dictionary<string, string> _propertyErrors = new(StringComparer.CurrentCultureIgnoreCase);

        public void RaiseError(string property_name, string error)
        {
            if (error is null) throw new ArgumentNullException(nameof(error));

            // Error holds the message raised most recently, whichever property it belongs to.
            Error = error;
            _propertyErrors[property_name] = error;

            NotifyPropertyChanged(property_name);
        }
        public void ClearError(string property_name) => _propertyErrors.Remove(property_name);

        public void Clear()
        {
            Error = string.Empty;
            _propertyErrors.Clear();

            // Will update the error indicator, if any.
            NotifyPropertyChanged(string.Empty);
        }
    }
}
