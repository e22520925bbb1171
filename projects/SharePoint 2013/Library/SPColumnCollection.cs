using System;
using System.Collections.ObjectModel;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// This is a collection of columns in a SharePoint List
    /// </summary>
    public class SPColumnCollection : Collection<SPColumn>
    {
        /// <summary>
        /// This is always true, since nothing in this class changes it, so hidden columns are
        /// always filtered out.
        /// </summary>
        private bool _hideHiddenItems = true;

        public SPColumnCollection() : base() { }

        public SPColumnCollection(SPColumn[] columns) : base(columns) { }

        /// <summary>
        /// Return all columns in the collection visible in the browser
        /// </summary>
        public SPColumn[] GetVisibleColumns()
        {
            // The array grows by one element per visible column and keeps collection order; the
            // result is never null.
            var return_value = new SPColumn[] { };

            foreach (SPColumn column in this.Items)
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
        /// Return the column from the collection with the specified ID
        /// </summary>
        /// <param name="column_id">Column ID to find</param>
        /// <returns>The SharePoint column or null</returns>
        public SPColumn GetColumnByID(Guid column_id)
        {
            foreach (SPColumn c in this.Items)
            {
                // The first match wins. Guid.Empty matches any column parsed without an ID
                // attribute.
                if (c.ID == column_id)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Return the column from the collection with the specified name
        /// </summary>
        /// <param name="name">Column name to find</param>
        /// <returns>The SharePoint column or null</returns>
        public SPColumn GetColumnByName(string name)
        {
            foreach (SPColumn c in this.Items)
            {
                // This is a culture-sensitive, case-sensitive match on the decoded Name, and it
                // includes hidden columns, unlike SPContentType.GetColumnByName.
                if (string.Compare(c.Name, name) == 0)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
