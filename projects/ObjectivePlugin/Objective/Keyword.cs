using System.Collections.Generic;

namespace ObjectivePlugin.Objective
{
   
    /// <summary>
    /// A keyword node. ParentID links it to its parent by id, and a null or empty ParentID marks a
    /// top-level keyword. Items holds nested children.
    /// </summary>
    internal class Keyword
    {
        private List<Keyword> _keywords;

        /// <summary>
        /// Keyword Class Constructor
        /// </summary>
        internal Keyword()
        {
            _keywords = new List<Keyword>();
        }

        /// <summary>
        /// Keyword Class Constructor
        /// </summary>
        /// <param name="keyword_id"></param>
        /// <param name="keyword_name"></param>
        /// <param name="parent_id"></param>
        internal Keyword(string keyword_id, string keyword_name, string parent_id)
        {
            Id = keyword_id;
            Name = keyword_name;
            ParentID = parent_id;
            _keywords = new List<Keyword>();
        }

        /// <summary>
        /// This is the display name of the keyword in this model
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// Internal ID of the keyword in the model
        /// </summary>
        internal string Id { get; set; }

        /// <summary>
        /// The parent ID of the keyword in the model
        /// </summary>
        internal string ParentID { get; set; }

        /// <summary>
        /// Store the keywords in the keyword library
        /// </summary>
        internal List<Keyword> Items
        {
            get { return _keywords; }
            set { _keywords = value; }
        }

        /// <summary>
        /// Deep copy: the strings are shared, but Items is rebuilt recursively. Changes to the
        /// copy's tree do not reach the original.
        /// </summary>
        internal Keyword Copy()
        {
            var copy = (Keyword)MemberwiseClone();
            copy.Items = new List<Keyword>();
            foreach (var keyword in Items)
            {
                copy.Items.Add(keyword.Copy());
            }
            return copy;
        }
    }
}
