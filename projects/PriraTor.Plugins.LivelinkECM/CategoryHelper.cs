/*
 * Turns upload field definitions into LivelinkECM category values. BuildCategoryAttributes is the
 * entry point. For each field it maps the field's type name to an AttributeTypes value and parses
 * the field name into a category ID, a version, an optional set name and row, and an attribute
 * name. It groups fields by category ID and passes the field value, split on the multi-value
 * separator, to UpdateCategoryWithAttributeValue. That method finds or appends the attribute or
 * set entry, then either fills one row of the set through UpdateAttributeSetRows and
 * UpdateAttributeSetRow or writes the values directly; every path ends in
 * UpdatePrimitiveAttributeValue, which parses the strings by attribute type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using LivelinkECM.Interfaces;

namespace PriraTor.Plugins.LivelinkECM
{
    internal static class CategoryHelper
    {
        /// <summary>
        /// Display names of attribute types, matched exactly and case-sensitively by
        /// ConvertTypeNameToEnum; no name here maps to Real or Real_Popup.
        /// </summary>
        internal const string ATTRIBUTE_TYPE_BOOL = "Boolean";
        internal const string ATTRIBUTE_TYPE_DATE = "Date";
        internal const string ATTRIBUTE_TYPE_DATEPOPUP = "Date (Popup)";
        internal const string ATTRIBUTE_TYPE_INT = "Integer";
        internal const string ATTRIBUTE_TYPE_INTPOPUP = "Integer (Popup)";
        internal const string ATTRIBUTE_TYPE_STRFIELD = "String";
        internal const string ATTRIBUTE_TYPE_STRMULTI = "String (Multi-Line)";
        internal const string ATTRIBUTE_TYPE_STRPOPUP = "String (Popup)";
        internal const string ATTRIBUTE_TYPE_USER = "User";

        /// <summary>
        /// The separator between several values in one field value, spaces included: "A || B"
        /// becomes the two values "A" and "B", while "A||B" stays one value.
        /// </summary>
        internal const string MULTIVALUE_SEPARATOR = " || ";

        /// <summary>
        /// Returns the AttributeTypes value for a type name; any name not listed, including null,
        /// falls back to String, so an unrecognised type is never rejected here.
        /// </summary>
        internal static AttributeTypes ConvertTypeNameToEnum(string type_name)
        {
            AttributeTypes type_enum;

            switch (type_name)
            {
                case ATTRIBUTE_TYPE_BOOL:
                    type_enum = AttributeTypes.Boolean;
                    break;
                case ATTRIBUTE_TYPE_DATE:
                    type_enum = AttributeTypes.Date;
                    break;
                case ATTRIBUTE_TYPE_DATEPOPUP:
                    type_enum = AttributeTypes.Date_Popup;
                    break;
                case ATTRIBUTE_TYPE_INT:
                    type_enum = AttributeTypes.Integer;
                    break;
                case ATTRIBUTE_TYPE_INTPOPUP:
                    type_enum = AttributeTypes.Integer_Popup;
                    break;
                case ATTRIBUTE_TYPE_STRFIELD:
                    type_enum = AttributeTypes.String;
                    break;
                case ATTRIBUTE_TYPE_STRMULTI:
                    type_enum = AttributeTypes.String_MultiLine;
                    break;
                case ATTRIBUTE_TYPE_STRPOPUP:
                    type_enum = AttributeTypes.String_Popup;
                    break;
                case ATTRIBUTE_TYPE_USER:
                    type_enum = AttributeTypes.User;
                    break;
                default:
                    type_enum = AttributeTypes.String;
                    break;
            }

            return type_enum;
        }

        /// <summary>
        /// Parses a field name split on separator into an AttributeLink. Three tokens give a plain
        /// attribute and five give a row of an attribute set. With "::", "123::2::Title" gives
        /// CategoryID 123, version 2 and Name Title, and "123::2::Parties::1::Role" adds SetName
        /// Parties and RowIndex 1. Any other token count throws, including when the attribute name
        /// itself contains the separator.
        /// </summary>
        internal static AttributeLink ParseAttributeInfoString(string attribute_info_string, string separator, AttributeTypes attribute_type)
        {
            AttributeLink link = new AttributeLink();

            link.Type = attribute_type;

            string[] token_list = attribute_info_string.Split(new[] { separator }, StringSplitOptions.None);

            if (token_list.Length == 3)
            {
                try
                {
                    link.CategoryID = int.Parse(token_list[0]);
                    link.CategoryVersion = int.Parse(token_list[1]);
                    link.Name = token_list[2];
                }
                catch
                {
                    // A failed int.Parse is replaced by a generic exception naming the expected
                    // format; the original parse error is not kept.
                    throw new Exception("Attribute identifier string is invalid! Format should be 'CategoryID::Version::AttributeName'");
                }
            }
            else if (token_list.Length == 5)
            {
                try
                {
                    link.CategoryID = int.Parse(token_list[0]);
                    link.CategoryVersion = int.Parse(token_list[1]);
                    link.SetName = token_list[2];
                    link.RowIndex = int.Parse(token_list[3]);
                    link.Name = token_list[4];
                }
                catch
                {
                    throw new Exception("Attribute identifier string is invalid! Format should be 'CategoryID::Version::SetName::SetIndex::AttributeName'");
                }
            }
            else
            {
                // Any other token count, such as one or four, lands here, and the message names
                // only the three-part format.
                throw new Exception("Attribute identifier string is invalid! Format should be 'CategoryID::Version::AttributeName'");
            }

            return link;
        }

        /// <summary>
        /// Writes values into a category, creating the entry it needs. With a set name, the set
        /// entry is found or appended and the values go to the named attribute in row row_index.
        /// Without one, a top-level attribute entry is found or appended and receives the values
        /// directly.
        /// </summary>
        public static void UpdateCategoryWithAttributeValue(CategoryValue category, string set_name, int row_index, string attribute_name, AttributeTypes attribute_type, string[] attribute_values)
        {
            // Inspect category to determine if attribute exists
            AttributeValue[] attributes = category.Attributes ?? new AttributeValue[0];

            bool is_attributeset = !string.IsNullOrEmpty(set_name);

            // index starts as the entry count and doubles as the new length when an entry is
            // appended.
            int index = attributes.Length;

            AttributeValue set = null;
            // Entries are compared with set_name, ignoring case under the current culture, whether
            // or not a set name was given; the loop does not stop at a match, so the last matching
            // entry wins.
            for (int i = 0; i < index; i++)
            {
                if (string.Equals(attributes[i].Name, set_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    set = attributes[i];
                }
            }

            if (set == null)
            {
                set = new AttributeValue();

                if (is_attributeset)
                {
                    set.Name = set_name;
                    set.Type = AttributeTypes.Undefined_Set;
                }
                else
                {
                    set.Name = attribute_name;
                    set.Type = attribute_type;
                }

                // Array.Resize allocates a new array one longer and copies the old entries, so the
                // new entry goes at the end, and the category only sees it once Attributes is
                // reassigned below.
                Array.Resize(ref attributes, ++index);
                attributes[index - 1] = set;
            }

            if (is_attributeset)
            {
                UpdateAttributeSetRows(ref category, ref set, row_index, attribute_name, attribute_values, attribute_type);
            }
            else
            {
                UpdatePrimitiveAttributeValue(ref set, attribute_values);
            }

            // Needed because attributes may be a new array from Array.Resize or from the null
            // fallback; entries changed in place are already reachable through the references they
            // share.
            category.Attributes = attributes;
        }

        /// <summary>
        /// Finds the attribute named attribute_name in one set row, ignoring case and taking the
        /// last match, and appends a new one with attribute_type if none exists. It then writes the
        /// values and stores the possibly resized array back on the row.
        /// </summary>
        private static void UpdateAttributeSetRow(ref CategoryValue category, ref RowValue row_value, string attribute_name, string[] attribute_values, AttributeTypes attribute_type)
        {
            AttributeValue[] attributes = row_value.Attributes ?? new AttributeValue[0];

            int index = attributes.Length;

            AttributeValue set = null;
            for (int i = 0; i < index; i++)
            {
                if (string.Equals(attributes[i].Name, attribute_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    set = attributes[i];
                }
            }

            if (set == null)
            {
                set = new AttributeValue();
                set.Name = attribute_name;
                set.Type = attribute_type;

                Array.Resize(ref attributes, ++index);
                attributes[index - 1] = set;
            }

            UpdatePrimitiveAttributeValue(ref set, attribute_values);

            row_value.Attributes = attributes;
        }

        /// <summary>
        /// Makes sure the set has a row at row_index and updates that row. The rows array grows to
        /// row_index + 1 when shorter, and skipped rows stay null. With 1 row and row_index 3, the
        /// array becomes 4 long, rows 1 and 2 are null and row 3 is created. A negative row_index
        /// does not grow the array, and the indexing throws.
        /// </summary>
        private static void UpdateAttributeSetRows(ref CategoryValue category, ref AttributeValue set, int row_index, string attribute_name, string[] attribute_values, AttributeTypes attribute_type)
        {
            // set.Values is cast to RowValue[], so a set must hold rows or null here.
            RowValue[] rows = (RowValue[]) set.Values ?? new RowValue[0];

            int minimum_size = Math.Max(rows.Length, (row_index + 1));
            Array.Resize(ref rows, minimum_size);

            RowValue row = rows[row_index];
            if (row == null)
            {
                row = new RowValue();
                rows[row_index] = row;
            }

            UpdateAttributeSetRow(ref category, ref row, attribute_name, attribute_values, attribute_type);

            set.Values = rows;
        }

        /// <summary>
        /// Replaces the attribute's values with the parsed strings, and a null array sets Values to
        /// null. Otherwise the result has one slot per input string, and blank strings leave a null
        /// slot in the same position. Parsing follows the type already on the attribute, not the
        /// type the caller passed in, and a parse failure throws out of the method.
        /// </summary>
        private static void UpdatePrimitiveAttributeValue(ref AttributeValue attribute, string[] attribute_values)
        {
            object[] values = null;

            if (attribute_values != null)
            {
                int attribute_values_count = attribute_values.Length;

                values = new object[attribute_values_count];

                for (int i = 0; i < attribute_values_count; i++)
                {
                    string attribute_value = attribute_values[i];

                    // Ignore blank values
                    if (string.IsNullOrEmpty(attribute_value)) continue;


                    // Types not listed, such as sets, leave the slot null; User values are parsed
                    // as integer IDs, and dates use DateTime.Parse under the current culture.
                    switch (attribute.Type)
                    {
                        //bool
                        case AttributeTypes.Boolean:
                            values[i] = bool.Parse(attribute_value);
                            break;
                        //numbers
                        case AttributeTypes.Integer:
                        case AttributeTypes.Integer_Popup:
                        case AttributeTypes.User:
                            values[i] = int.Parse(attribute_value);
                            break;
                        case AttributeTypes.Real:
                        case AttributeTypes.Real_Popup:
                            values[i] = double.Parse(attribute_value);
                            break;
                        //dates
                        case AttributeTypes.Date:
                        case AttributeTypes.Date_Popup:
                            values[i] = DateTime.Parse(attribute_value);
                            break;
                        //strings
                        case AttributeTypes.String:
                        case AttributeTypes.String_MultiLine:
                        case AttributeTypes.String_Popup:
                            values[i] = attribute_value;
                            break;
                        default:
                            break;
                    }
                }
            }

            attribute.Values = values;
        }

        /// <summary>
        /// Builds one CategoryValue per distinct category ID, in first-seen order, from the custom
        /// fields. Each field name must parse to a non-zero CategoryID, otherwise the method
        /// throws. The version stored is the one from the first field naming that category, and an
        /// empty list gives an empty result.
        /// </summary>
        public static List<CategoryValue> BuildCategoryAttributes(PluginLogger logger, List<UploadTargetField> custom_fields)
        {
            var categories = new List<CategoryValue>();

            foreach (UploadTargetField field in custom_fields)
            {
                AttributeTypes type = CategoryHelper.ConvertTypeNameToEnum(field.SelectedType);

                AttributeLink attribute_link = CategoryHelper.ParseAttributeInfoString(field.FieldName, "::", type);

                if (attribute_link.CategoryID != 0)
                {
                    CategoryValue category = categories.FirstOrDefault(c => c.ID == attribute_link.CategoryID);

                    if (category == null)
                    {
                        logger.LogInfoDetail("Adding category: ID={0}", attribute_link.CategoryID);
                        category = new CategoryValue();
                        category.ID = attribute_link.CategoryID;
                        category.Version = attribute_link.CategoryVersion;
                        categories.Add(category);
                    }

                    // Multi-value support
                    string[] values = null;
                    // String (Multi-Line) values are never split, so the separator can appear
                    // inside them. Other values containing " || " become several values. A null
                    // value is passed as a one-element array holding null, which
                    // UpdatePrimitiveAttributeValue stores as a null slot.
                    if (type != AttributeTypes.String_MultiLine && field.Value != null && field.Value.Contains(MULTIVALUE_SEPARATOR))
                    {
                        logger.LogInfoNormal("Detected multi-value separator, splitting field value: {0}", field.Value);
                        values = field.Value.Split(new[] { MULTIVALUE_SEPARATOR }, StringSplitOptions.None);
                    }
                    else
                    {
                        values = new[] { field.Value };
                    }

                    CategoryHelper.UpdateCategoryWithAttributeValue(category, attribute_link.SetName, attribute_link.RowIndex, attribute_link.Name, attribute_link.Type, values);
                }
                else
                {
                    throw new Exception("Custom upload field name is invalid! Should be in format '[CategoryID]::[Version]::[AttributeName]'");
                }
            }

            return categories;
        }

    }
}
