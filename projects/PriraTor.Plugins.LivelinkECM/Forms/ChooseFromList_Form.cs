/*
 * Specializes the shared ChooseFromList_Form for three lookups: a category attribute's valid
 * values, the current user's security levels, and the current user's supplemental markings.
 * ShowForm builds the display strings for the chosen lookup, runs the base list dialog, and on OK
 * maps the picked indexes back onto the same arrays. The attribute lookup needs AttributeName,
 * CategoryId and CategoryVersion set first. It also needs AttributeSetName when the attribute sits
 * in a set.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// The plugin's lookup lists: a popup attribute's valid values, or the security levels or supplemental
    /// markings the user may give. Several attribute values come back joined as a multi-value field.
    /// </summary>
    public class ChooseFromList_Form : PriraTor.PluginUtils.Common.ChooseFromList_Form
    {
        public enum LookupType
        {
            AttributeValues,
            SecurityLevels,
            SupplementalMarkings
        }

        public ChooseFromList_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
        }

        public string AttributeName { get; set; }
        public int CategoryId { get; set; }
        public int CategoryVersion { get; set; }
        public string AttributeSetName { get; set; }
        public int AttributeSetRowIndex { get; set; }

        public string SelectedAttributeValue { get; private set; }
        public SecurityLevelInfo SelectedSecurityLevel { get; private set; }
        public SuppMarkingInfo[] SelectedSuppMarkings { get; private set; }

        public DialogResult ShowForm(Connection connection, LookupType lookup_type, string title, bool allow_multiple_selections, SettingStores store)
        {
            SettingsStore = store;
            var proxy = connection.LLProxy;
            string[] items;
            string heading;
            SecurityLevelInfo[] levels = null;
            SuppMarkingInfo[] markings = null;
            switch (lookup_type)
            {
                case LookupType.SecurityLevels:
                    levels = proxy.SecurityClearance.GetUserSecurityLevels(proxy.Connector.GetCurrentUser().ID);
                    // A level 2 named Secret shows as "2 - Secret"; the row index is what links a
                    // pick back to levels.
                    items = levels.Select(l => string.Format("{0} - {1}", l.Level, l.Name)).ToArray();
                    heading = "Security Level";
                    break;
                case LookupType.SupplementalMarkings:
                    markings = proxy.SecurityClearance.GetUserSuppMarkings(proxy.Connector.GetCurrentUser().ID);
                    items = markings.Select(m => string.Format("{0} - {1}", m.SuppMark, m.Description)).ToArray();
                    heading = "Supplemental Marking";
                    break;
                default:
                    // Any lookup type other than the two above is treated as AttributeValues.
                    items = AttributeValidValues(proxy.Connector.GetCategory(0, CategoryId, CategoryVersion));
                    heading = AttributeName;
                    break;
            }

            // The base dialog fills this through ref with the indexes of the chosen rows in items.
            var picked = new int[0];
            var result = ShowDialog(title, heading, ref items, allow_multiple_selections, "", ref picked, 0);
            if (result == DialogResult.OK)
            {
                var values = items;
                // With items A, B and C and picks 0 and 2, the result is A, the separator, then C;
                // this is set for every lookup, not only attribute values.
                SelectedAttributeValue = string.Join(CategoryHelper.MULTIVALUE_SEPARATOR, picked.Select(i => values[i]));
                // Only the first picked index is taken, so a security level is a single choice;
                // levels and markings stay null for the lookups that did not load them.
                SelectedSecurityLevel = levels == null ? null : levels[picked[0]];
                SelectedSuppMarkings = markings == null ? null : picked.Select(i => markings[i]).ToArray();
            }
            return result;
        }

        /// <summary>
        /// The valid values of the attribute (in a set: of the set's attribute); one that has none throws.
        /// </summary>
        private string[] AttributeValidValues(CategoryInfo category)
        {
            // A category without attributes gives an empty array, which leads to the exception
            // below.
            var attributes = category.Attributes ?? new AttributeInfo[0];
            if (!string.IsNullOrEmpty(AttributeSetName))
            {
                var set = attributes.FirstOrDefault(a => string.Equals(a.DisplayName, AttributeSetName, StringComparison.CurrentCultureIgnoreCase));
                // For a set, the attributes of its first row are searched; a missing set gives an
                // empty list and so the exception. Names compare case-insensitively in the current
                // culture.
                attributes = set == null ? new AttributeInfo[0] : ((RowInfo[])set.Values)[0].Attributes;
            }
            var attribute = attributes.FirstOrDefault(a => string.Equals(a.DisplayName, AttributeName, StringComparison.CurrentCultureIgnoreCase));
            if (attribute == null || attribute.ValidValues == null)
            {
                throw new Exception(string.Format("Attribute '{0}' of category {1} has no list of values", AttributeName, CategoryId));
            }
            // Each valid value is turned into text with Convert.ToString, so values such as
            // numbers are listed as text.
            return ((IEnumerable)attribute.ValidValues).Cast<object>().Select(v => Convert.ToString(v)).ToArray();
        }
    }
}
