/*
 * Base for view models that raise PropertyChanged. Each setter helper compares the old and new
 * values, and only when they differ does it store the new value, notify and return true. The
 * caller member name supplies the property name, so a helper called from inside a property setter
 * needs no name argument. The overloads differ in how they compare: value equality for structs,
 * ordinal text equality for strings and reference identity for classes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PriraTor.UI.Wpf.Framework
{
    // Basic INotifyPropertyChanged implementation. Individual presenters assume responsibility for "making" properties.
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// WPF reads a null or empty name, as passed by DataErrorInfo.Clear, to mean that all
        /// properties changed.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string property_name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property_name));

        public bool SetValueProperty<TValue>(ref TValue property, TValue value, [CallerMemberName] string property_name = null)
            where TValue : unmanaged
        {
            // Equals, unlike ==, treats NaN as equal to NaN, so setting a double from NaN to NaN
            // raises nothing.
            if (!value.Equals(property))
            {
                property = value;
                NotifyPropertyChanged(property_name);
                return true;
            }

            return false;
        }

        public bool SetProperty(ref string property, string value, [CallerMemberName] string property_name = null)
        {
            // Ordinal comparison treats two nulls as equal but null and empty as different, so
            // changing null to an empty string notifies.
            if (!string.Equals(value, property))
            {
                property = value;
                NotifyPropertyChanged(property_name);
                return true;
            }

            return false;
        }

        public bool SetProperty<T>(ref T property, T value, [CallerMemberName] string property_name = null)
            where T : class
        {
            // Only identity counts: assigning a different instance with equal contents still
            // notifies, and reassigning the same instance does not, even if its contents changed.
            if (!ReferenceEquals(value, property))
            {
                property = value;
                NotifyPropertyChanged(property_name);
                return true;
            }

            return false;
        }

        public bool SetStructProperty<T>(ref T property, T value, [CallerMemberName] string property_name = null)
            where T : struct
        {
            if (!value.Equals(property))
            {
                property = value;
                NotifyPropertyChanged(property_name);
                return true;
            }

            return false;
        }

        public bool SetNullableProperty<T>(ref T? property, T? value, [CallerMemberName] string property_name = null)
            where T : struct
        {
            // Nullable equality treats two nulls as equal, and null against any value as a change.
            if (!value.Equals(property))
            {
                property = value;
                NotifyPropertyChanged(property_name);
                return true;
            }

            return false;
        }
    }
}
