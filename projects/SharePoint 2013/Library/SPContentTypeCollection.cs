using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// Content types plus the sorted, distinct groups of the visible ones.
    /// </summary>
    public class SPContentTypeCollection : Collection<SPContentType>
    {
        private bool _hideHiddenItems = true;

        /// <summary>
        /// Create a content type collection from the given array
        /// </summary>
        /// <param name="content_types"></param>
        public SPContentTypeCollection(SPContentType[] content_types) : base(content_types)
        {
            // Get the distinct list of groups. Exclude hidden groups.
            var groups = new List<string> { };

            // Groups is computed once here; content types added to the collection later are not
            // reflected in it.
            foreach (var content_type in this.Items)
            {
                if (content_type.IsHidden)
                    continue;

                // Hidden content types contribute no group. Duplicates are removed
                // case-sensitively, while the group lookups below match regardless of case.
                if (!groups.Contains(content_type.Group))
                {
                    groups.Add(content_type.Group);
                }
            }
            // Sorted with the default culture-aware string comparer.
            groups.Sort();

            Groups = groups.ToArray();
        }

        /// <summary>
        /// Return all content types in the collection visible in the browser
        /// </summary>
        /// <returns>An array of content type objects</returns>
        public SPContentType[] GetVisibleContentTypes()
        {
            var return_value = new SPContentType[] { };

            foreach (SPContentType column in this.Items)
            {
                if (!_hideHiddenItems || !column.IsHidden)
                {
                    Array.Resize(ref return_value, return_value.Length + 1);
                    return_value[return_value.GetUpperBound(0)] = column;
                }
            }
            return return_value;
        }

        /// <summary>
        /// Gets an array of the distinct groups of content types in this collection
        /// </summary>
        public string[] Groups { get; private set; }

        /// <summary>
        /// Gets the content types belonging to the specified group.
        /// </summary>
        /// <param name="group_name"></param>
        public SPContentType[] ContentTypesInGroup(string group_name)
        {
            var content_types = new List<SPContentType> { };

            // Hidden content types are included here, and collection order is kept.
            foreach(var content_type in this.Items)
            {
                if (String.Compare(content_type.Group, group_name, true) == 0)
                {
                    content_types.Add(content_type);
                }
            }

            return content_types.ToArray();
        }

        /// <summary>
        /// Gets the content type names belonging to the specified group sorted alphabetically
        /// </summary>
        /// <param name="group_name"></param>
        public string[] ContentTypeNamesInGroup(string group_name)
        {
            var content_type_names = new List<string> { };

            foreach(var content_type in this.Items)
            {
                if (String.Compare(content_type.Group, group_name, true) == 0)
                {
                    content_type_names.Add(content_type.Name);
                }
            }

            // Names are sorted here, unlike ContentTypesInGroup, which keeps collection order.
            content_type_names.Sort();

            return content_type_names.ToArray();
        }

        public SPContentType Find(string content_type_name)
        {
            SPContentType return_value = null;
            foreach (SPContentType content_type in this.Items)
            {
                // The first match ignoring case wins; null is returned when nothing matches.
                if (String.Compare(content_type.Name, content_type_name, true) == 0)
                {
                    return_value = content_type;
                    break;
                }
            }
            return return_value;
        }
    }
}
