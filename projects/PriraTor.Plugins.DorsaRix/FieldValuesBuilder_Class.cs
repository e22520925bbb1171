/*
 * Collects named, versioned property sets of name/value fields, growing plain arrays by one
 * element for each addition. AddPropertySetField creates the target set when needed, then appends
 * the field to the first set matching the name (ignoring case) and version, where version 0
 * matches any version. NAPIER_KEYWORDS is special: each field gets a fresh set of its own.
 * PropertySets exposes the built array, which is empty when nothing was added.
 */
using System;
using DorsaRix.Interfaces;

namespace PriraTor.Plugins.DorsaRix
{
    class FieldValuesBuilder_Class
    {
        PropertySet[] _propertySets;

        internal FieldValuesBuilder_Class()
        {
            _propertySets = new PropertySet[0]; // Set at zero so that XML doesn't include PropertySets if no fields are added.
        }

        /// <summary>
        /// Example: adding ("A",0,"x","1") then ("A",5,"y","2") gives two sets, "A" version 0
        /// holding x and "A" version 5 holding y, because 5 does not match the stored 0.
        /// </summary>
        internal void AddPropertySetField(string property_set_name, int property_set_version, string field_name, string field_value)
        {

            // For NAPIER_KEYWORDS a new set is added even when one exists, so two keyword fields
            // end up in two sets of one field each.
            if (!PropertySetExists(property_set_name, property_set_version) || property_set_name == "NAPIER_KEYWORDS")
            {
                AddPropertySet(property_set_name, property_set_version);
            }

            // Assigned member by member without new, which the language allows only because
            // PropertySetField is a struct.
            PropertySetField field_value_object;

            field_value_object.Name = field_name;
            field_value_object.Value = field_value;

            AddPropertySetField(property_set_name, property_set_version, field_value_object);
        }

        private void AddPropertySetField(string property_set_name, int property_set_version, PropertySetField field_value)
        {
            int fieldsCollectionLength = 0;

            for (int ps = 0; ps < _propertySets.Length; ps++)
            {
                if (string.Equals(_propertySets[ps].Name, property_set_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (property_set_version == 0 || property_set_version == _propertySets[ps].Version)
                    {
                        // field found
                        // exapand array and append new field on the end.
                        // Array resize is super quick for small numbers of objects - dont write code to avoid or optimise
                        bool isNullCreated;
                        isNullCreated = false;
                        // A NAPIER_KEYWORDS set that already holds fields is skipped, so the loop
                        // moves on to the empty set just added at the end.
                        if (property_set_name == "NAPIER_KEYWORDS")
                        {
                            if (_propertySets[ps].Fields == null)
                            {
                                fieldsCollectionLength = 0;
                            }
                            else
                            {
                                isNullCreated = true;
                            }
                        }
                        else
                        {
                            // Other sets append at their current length, and a null Fields counts
                            // as empty.
                            fieldsCollectionLength = _propertySets[ps].Fields == null ? 0 : _propertySets[ps].Fields.Length;
                        }
                        if (!isNullCreated)
                        {
                            var fieldsCollection = _propertySets[ps].Fields;

                            System.Array.Resize(ref fieldsCollection, fieldsCollectionLength + 1);
                            fieldsCollection[fieldsCollectionLength] = field_value;

                            _propertySets[ps].Fields = fieldsCollection;
                            // Only the first matching set receives the field.
                            break; // field added, dont need to look any further
                        }
                    }
                }
            }

        }

        private bool PropertySetExists(string property_set_name, int property_set_version)
        {
            bool ret = false;

            foreach (var ps in _propertySets)
            {
                if (string.Equals(ps.Name, property_set_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    // So version 0 finds a set of the same name whatever version that set was
                    // stored with.
                    if (property_set_version == 0 || ps.Version == property_set_version) // 0 means auto lookup version
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        private void AddPropertySet(string property_set_name, int version_number)
        {
            int propertySetLength = _propertySets.Length;

            // The new set's Fields stays null until its first field is appended.
            System.Array.Resize(ref _propertySets, propertySetLength + 1);

            _propertySets[propertySetLength].Name = property_set_name;
            _propertySets[propertySetLength].Version = version_number;
        }

        internal PropertySet[] PropertySets => _propertySets;
    }
}
