/*
 * Fetches an attribute group template from a document management web service and fills it with
 * values from an interface-side category description. Initialise must run before
 * GetAttributeGroupTemplate, which uses the stored client and authentication.
 * PopulateAttributeGroupTemplate matches each incoming attribute to a template value by
 * description, ignoring case. It sends tables to PopulateAttributeTable, which fills each row
 * through PopulateAttributeRow, and sends other values to PopulatePrimitiveAttribute. When a table
 * needs more rows than the template has, the extra rows are cloned from the first row's shape
 * without its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    class CategoryHelper
    {

        DocumentManagementV100.DocumentManagementClient _documentManagementHandler;
        /// <summary>
        /// Passed by ref on each service call, so anything the service writes back is kept for
        /// later calls.
        /// </summary>
        DocumentManagementV100.OTAuthentication _otAuthentication;

        public void Initialise(DocumentManagementV100.DocumentManagementClient document_management_handler, DocumentManagementV100.OTAuthentication authentication)
        {
            _documentManagementHandler = document_management_handler;
            _otAuthentication = authentication;
        }

        public void GetAttributeGroupTemplate(out DocumentManagementV100.AttributeGroup group, int id, int version)
        {
            // The template is identified as "id.version", e.g. id 2001 and version 3 give
            // "2001.3".
            var category_string = String.Format("{0}.{1}", id, version);
            group = _documentManagementHandler.GetAttributeGroupTemplate(ref _otAuthentication, "Category", category_string);
        }

        public void PopulateAttributeTable(DocumentManagementV100.TableValue target_table, global::LivelinkECM.Interfaces.AttributeValue table_values)
        {
            // Null rows are dropped first, so the indexes below count only non-null template rows.
            var target_rows = target_table.Values.Where(row => row != null).ToList();
            var target_attributes = table_values.Values;
            for (int i = 0; i < target_attributes.Length; i++)
            {
                if (i >= target_rows.Count())
                {
                    // Extra incoming rows are cloned from row 0. For example, a template with 1
                    // row and 3 incoming rows gets rows 1 and 2 added. This needs at least one
                    // non-null template row.
                    target_rows.Add(CloneRowValue(target_rows[0]));
                }

                var attribute_target_row = target_rows[i];
                // Each incoming table entry must be a RowValue, or this cast throws.
                var attribute_value = (global::LivelinkECM.Interfaces.RowValue)target_attributes[i];

                PopulateAttributeRow(attribute_target_row, attribute_value);
            }

            // The list is a new collection, so it must be written back. Template rows beyond the
            // incoming count stay as they were.
            target_table.Values = target_rows.ToArray();
        }

        public void PopulateAttributeRow(DocumentManagementV100.RowValue target_row, global::LivelinkECM.Interfaces.RowValue row_values)
        {
            var row_attribute_values = row_values.Attributes;

            foreach (var attribute_value in row_attribute_values)
            {
                // The first template value whose Description equals the attribute name wins,
                // compared case-insensitively in the current culture.
                var target_attribute_value = target_row.Values.FirstOrDefault(
                    attribute => String.Equals(attribute.Description, attribute_value.Name, StringComparison.CurrentCultureIgnoreCase));
                if (target_attribute_value == null)
                {
                    throw new Exception(string.Format("Row attribute '{0}' does not exist", attribute_value.Name));
                }
                PopulatePrimitiveAttribute(target_attribute_value, attribute_value);
            }
        }

        public void PopulatePrimitiveAttribute(DocumentManagementV100.DataValue value, global::LivelinkECM.Interfaces.AttributeValue attribute)
        {
            if (attribute.Values == null)
            {
                // A null value list leaves the template's current values untouched.
                return;
            }
            // Dispatch is on the runtime type name, so a value of any type not listed here is left
            // unchanged. Each Cast throws if an element is not of the expected boxed type.
            switch (value.GetType().Name)
            {
                case "BooleanValue":
                    ((DocumentManagementV100.BooleanValue)value).Values = attribute.Values.Cast<bool?>().ToArray();
                    break;
                case "DateValue":
                    ((DocumentManagementV100.DateValue)value).Values = attribute.Values.Cast<DateTime?>().ToArray();
                    break;
                case "IntegerValue":
                    ((DocumentManagementV100.IntegerValue)value).Values = attribute.Values.Select(i => (int?)i).ToArray();
                    break;
                case "RealValue":
                    ((DocumentManagementV100.RealValue)value).Values = attribute.Values.Cast<double?>().ToArray();
                    break;
                case "StringValue":
                    ((DocumentManagementV100.StringValue)value).Values = attribute.Values.Cast<string>().ToArray();
                    break;
            }
        }

        public void PopulateAttributeGroupTemplate(DocumentManagementV100.AttributeGroup group, global::LivelinkECM.Interfaces.CategoryValue category)
        {
            DocumentManagementV100.DataValue target_attribute_value = null;
            foreach (var attribute_value in category.Attributes)
            {
                // Uses the same case-insensitive, current-culture match as the row lookup.
                target_attribute_value = group.Values.FirstOrDefault(v => String.Compare(v.Description, attribute_value.Name, true) == 0);

                if (target_attribute_value == null)
                {
                    throw new Exception(string.Format("Attribute '{0}' does not exist", attribute_value.Name));
                }

                // Tables are filled row by row; every other value is filled in place.
                if (target_attribute_value is DocumentManagementV100.TableValue)
                {
                    var target_table_value = (DocumentManagementV100.TableValue)target_attribute_value;
                    PopulateAttributeTable(target_table_value, attribute_value);
                }
                else
                {
                    PopulatePrimitiveAttribute(target_attribute_value, attribute_value);
                }
            }
        }

        /// <summary>
        /// The clone keeps the row's Description and Key, and each of its values is an empty value
        /// of the same type. Attributes not supplied for an added row therefore stay empty.
        /// </summary>
        private static DocumentManagementV100.RowValue CloneRowValue(DocumentManagementV100.RowValue source_row)
        {
            return new DocumentManagementV100.RowValue()
            {
                Description = source_row.Description,
                Key = source_row.Key,
                Values = Array.ConvertAll(source_row.Values, ClonePrimitiveValue)
            };
        }

        /// <summary>
        /// Builds an empty value of the same concrete type as the source, for one of the five
        /// primitive types.
        /// </summary>
        private static DocumentManagementV100.DataValue ClonePrimitiveValue(DocumentManagementV100.DataValue source_value)
        {
            DocumentManagementV100.DataValue new_value = null;

            if (source_value is DocumentManagementV100.BooleanValue)
            {
                new_value = new DocumentManagementV100.BooleanValue();
            }

            if (source_value is DocumentManagementV100.DateValue)
            {
                new_value = new DocumentManagementV100.DateValue();
            }

            if (source_value is DocumentManagementV100.IntegerValue)
            {
                new_value = new DocumentManagementV100.IntegerValue();
            }

            if (source_value is DocumentManagementV100.RealValue)
            {
                new_value = new DocumentManagementV100.RealValue();
            }

            if (source_value is DocumentManagementV100.StringValue)
            {
                new_value = new DocumentManagementV100.StringValue();
            }

            // Copying Description lets PopulateAttributeRow find the cloned value by name.
            new_value.Description = source_value.Description;
            new_value.Key = source_value.Key;

            return new_value;
        }

    }
}
