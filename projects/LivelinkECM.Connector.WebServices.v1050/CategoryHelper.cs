/*
 * Copies category attribute values from the plugin's interface types into an attribute group
 * template fetched from the 10.5 document management service. Initialise must run first, because
 * it stores the client and the token that GetAttributeGroupTemplate uses.
 * PopulateAttributeGroupTemplate then walks the category's attributes. It passes table attributes
 * to PopulateAttributeTable, which adds template rows as needed, and passes every other value to
 * PopulatePrimitiveAttribute. The group is changed in place; nothing here sends it back to the
 * service.
 */
using System;
using System.Linq;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    /// <summary>
    /// Fills a category's attribute group template with the plugin's values, for the 10.5 services (the 10.0
    /// connector's CategoryHelper does the same on its own service types).
    /// </summary>
    class CategoryHelper
    {
        /// <summary>
        /// Set by Initialise; both fields are null until Initialise runs.
        /// </summary>
        DocumentManagementV105.DocumentManagementClient _documentManagementHandler;
        /// <summary>
        /// Passed by ref to the service, so a token returned by a call can replace this copy; the
        /// caller's own token variable is not updated.
        /// </summary>
        DocumentManagementV105.OTAuthentication _otAuthentication;

        public void Initialise(DocumentManagementV105.DocumentManagementClient document_management_handler, DocumentManagementV105.OTAuthentication authentication)
        {
            _documentManagementHandler = document_management_handler;
            _otAuthentication = authentication;
        }

        /// <summary>
        /// The template is asked for as "Category" with key "id.version".
        /// </summary>
        public void GetAttributeGroupTemplate(out DocumentManagementV105.AttributeGroup group, int id, int version)
        {
            // For category id 2001 at version 3 the key is "2001.3". The result replaces whatever
            // group the caller passed in.
            group = _documentManagementHandler.GetAttributeGroupTemplate(ref _otAuthentication, "Category", string.Format("{0}.{1}", id, version));
        }

        /// <summary>
        /// Attributes are matched to the template's values by description, ignoring case; a name the template
        /// lacks throws.
        /// </summary>
        public void PopulateAttributeGroupTemplate(DocumentManagementV105.AttributeGroup group, global::LivelinkECM.Interfaces.CategoryValue category)
        {
            // Attributes are handled in order, so an unknown name throws after the earlier
            // attributes have already been written into the group.
            foreach (var attribute_value in category.Attributes)
            {
                // string.Compare with ignoreCase true uses the current culture. If several
                // template values share a description, the first one is used.
                var target = group.Values.FirstOrDefault(v => string.Compare(v.Description, attribute_value.Name, true) == 0);
                if (target == null)
                {
                    throw new Exception(string.Format("Attribute '{0}' does not exist", attribute_value.Name));
                }

                // Tables are recognized by the runtime type of the template value. Every other
                // type goes to the primitive path, which leaves types it does not list unchanged.
                if (target is DocumentManagementV105.TableValue table)
                {
                    PopulateAttributeTable(table, attribute_value);
                }
                else
                {
                    PopulatePrimitiveAttribute(target, attribute_value);
                }
            }
        }

        /// <summary>
        /// One template row a value row; rows beyond the template's are copies of its first row.
        /// </summary>
        private static void PopulateAttributeTable(DocumentManagementV105.TableValue target_table, global::LivelinkECM.Interfaces.AttributeValue table_values)
        {
            // Null rows in the template are dropped, so the table that is written back holds only
            // the non-null rows plus any added ones.
            var target_rows = target_table.Values.Where(row => row != null).ToList();
            // Value row i fills template row i. With 2 template rows and 4 value rows, rows 2 and
            // 3 are new copies of row 0. Template rows beyond the number of value rows are kept
            // unchanged.
            for (int i = 0; i < table_values.Values.Length; i++)
            {
                if (i >= target_rows.Count)
                {
                    // A copy takes row 0's structure with empty values. If the template has no
                    // non-null row, target_rows[0] throws.
                    target_rows.Add(CloneRowValue(target_rows[0]));
                }
                // Each entry of a table attribute's Values must be a RowValue; any other entry
                // throws an InvalidCastException.
                var row_values = (global::LivelinkECM.Interfaces.RowValue)table_values.Values[i];
                foreach (var attribute_value in row_values.Attributes)
                {
                    // Row columns are matched by description with CurrentCultureIgnoreCase, the
                    // same rule as the top-level lookup.
                    var target = target_rows[i].Values.FirstOrDefault(a => string.Equals(a.Description, attribute_value.Name, StringComparison.CurrentCultureIgnoreCase));
                    if (target == null)
                    {
                        throw new Exception(string.Format("Row attribute '{0}' does not exist", attribute_value.Name));
                    }
                    PopulatePrimitiveAttribute(target, attribute_value);
                }
            }
            // The table's array is replaced only after every row has succeeded. A throw above
            // leaves the array as it was, although values already written into existing rows stay.
            target_table.Values = target_rows.ToArray();
        }

        /// <summary>
        /// Null values leave the template's; blank slots stay null. Integers are the 10.5 services' longs.
        /// </summary>
        private static void PopulatePrimitiveAttribute(DocumentManagementV105.DataValue value, global::LivelinkECM.Interfaces.AttributeValue attribute)
        {
            if (attribute.Values == null)
            {
                return;
            }
            switch (value)
            {
                // Cast throws InvalidCastException when an item is boxed as some other type, such
                // as a string "true"; null items become null slots.
                case DocumentManagementV105.BooleanValue boolean_value:
                    boolean_value.Values = attribute.Values.Cast<bool?>().ToArray();
                    break;
                case DocumentManagementV105.DateValue date_value:
                    date_value.Values = attribute.Values.Cast<DateTime?>().ToArray();
                    break;
                case DocumentManagementV105.IntegerValue integer_value:
                    // Integers go through Convert.ToInt64 rather than a cast, so int, short or
                    // numeric string items all convert. For example, 42 boxed as an int becomes
                    // 42L, where Cast<long?> would throw.
                    integer_value.Values = attribute.Values.Select(i => i == null ? (long?)null : Convert.ToInt64(i)).ToArray();
                    break;
                case DocumentManagementV105.RealValue real_value:
                    // Reals need items already boxed as double; a boxed int or float fails the
                    // cast.
                    real_value.Values = attribute.Values.Cast<double?>().ToArray();
                    break;
                case DocumentManagementV105.StringValue string_value:
                    // String items must already be strings or null.
                    string_value.Values = attribute.Values.Cast<string>().ToArray();
                    break;
            }
        }

        /// <summary>
        /// Makes a blank copy of a row: same description and key, and for each cell a new instance
        /// of the cell's runtime type with only Description and Key copied, so the copy starts with
        /// no values.
        /// </summary>
        private static DocumentManagementV105.RowValue CloneRowValue(DocumentManagementV105.RowValue source_row)
        {
            return new DocumentManagementV105.RowValue
            {
                Description = source_row.Description,
                Key = source_row.Key,
                Values = Array.ConvertAll(source_row.Values, source_value =>
                {
                    // Each cell type needs a public parameterless constructor, and a null cell in
                    // the source row throws here.
                    var new_value = (DocumentManagementV105.DataValue)Activator.CreateInstance(source_value.GetType());
                    new_value.Description = source_value.Description;
                    new_value.Key = source_value.Key;
                    return new_value;
                })
            };
        }
    }
}
