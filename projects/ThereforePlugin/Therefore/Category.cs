using System;
using System.Linq;
using System.Collections.Generic;

namespace ThereforePlugin.Therefore
{
    /// <summary>
    /// Represents a Therefore<![CDATA[®]]> category
    /// </summary>
    public class Category : ICategory
    {
        /// <summary>
        /// Wraps a server category, holding the server so that keyword dictionaries can be loaded
        /// from it.
        /// </summary>
        private readonly global::Therefore.API.TheServer _server;
        private readonly global::Therefore.API.TheCategory _category;

        internal Category(global::Therefore.API.TheServer server, global::Therefore.API.TheCategory category)
        {
            _server = server;
            _category = category;
        }
        /// <summary>
        /// Gets the name of the category
        /// </summary>
        public string Name
        {
            get { return _category.Name; }
        }

        /// <summary>
        /// Returns a <seealso cref="CategoryField"/> using its number. 
        /// </summary>
        /// <param name="field_number">The number of the field</param>
        /// <returns></returns>
        public CategoryField GetFieldByFieldNumber(int field_number)
        {
            Connection.Logger.LogInfoNormal("Getting field by number '{0}'", field_number);
            // Field numbers are not indexes; this is the lookup used to resolve
            // ParentTableFieldNumber to a table field.
            global::Therefore.API.TheCategoryField category_field = _category.GetFieldByFieldNo(field_number);
            return new CategoryField(this, category_field);
        }

        /// <summary>
        /// Returns a <seealso cref="CategoryField"/> using its data column name. 
        /// </summary>
        /// <param name="column_name">The data column name of the field</param>
        /// <returns></returns>
        public CategoryField GetFieldByColumnName (string column_name)
        {
            Connection.Logger.LogInfoNormal("Getting field by column name '{0}'", column_name);
            global::Therefore.API.TheCategoryField category_field = _category.GetFieldByColName(column_name);
            return new CategoryField(this, category_field);
        }

        /// <summary>
        /// Returns a <seealso cref="CategoryField"/> using its index. NB: the index is 0-based.
        /// </summary>
        /// <param name="field_index">The index of the field</param>
        /// <returns></returns>
        public CategoryField GetFieldByIndex(int field_index)
        {
            Connection.Logger.LogInfoNormal("Getting field by index '{0}'", field_index);
            global::Therefore.API.TheCategoryField category_field = _category.GetFieldByIndex(field_index);
            return new CategoryField(this, category_field);
        }

        /// <summary>
        /// Returns a list of all fields in the category
        /// </summary>
        /// <returns>A list of <seealso cref="CategoryField"/></returns>
        public List<CategoryField> GetFields()
        {
            return GetFields(_category).Select(field => new CategoryField(this, field)).ToList();
        }

        /// <summary>
        /// Get a table field from the specified category
        /// </summary>
        /// <param name="category"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static global::Therefore.API.TheCategoryField GetTableField (global::Therefore.API.TheCategory category, string caption)
        {
            try
            {
                // Returns null when no table field has this caption, with the caption compared
                // ignoring case. The exception below is raised only when reading the fields
                // throws, and it replaces the original error.
                return GetFields(category).FirstOrDefault(field => field.FieldType == global::Therefore.API.TheCategoryFieldType.TableField && string.Equals(field.Caption, caption, StringComparison.CurrentCultureIgnoreCase));
            }
            catch
            {
                throw new Exception(string.Format("Unable to find table field '{0}'", caption));
            }
        }

        internal static List<global::Therefore.API.TheCategoryField> GetFields(global::Therefore.API.TheCategory category)
        {
            List<global::Therefore.API.TheCategoryField> results = new List<global::Therefore.API.TheCategoryField>();
            // Fields are read by index from 0 to FieldCount - 1, so the list keeps the order of
            // the category.
            for (int i = 0; i < category.FieldCount; i++)
            {
                results.Add(category.GetFieldByIndex(i));
            }
            return results;
        }

        /// <summary>
        /// Returns a list of <seealso cref="Keyword"/> objects for the specified field
        /// </summary>
        /// <param name="field">A <seealso cref="CategoryField"/> of the category</param>
        /// <returns></returns>
        /// <remarks>The field must be of type <seealso cref="CategoryFieldTypes.SingleKeyword"/> or <seealso cref="CategoryFieldTypes.MultipleKeyword"/></remarks>
        public List<Keyword> GetKeywords(CategoryField field)
        {
            return GetKeywords(_server, _category, field.Source);
        }

        /// <summary>
        /// category is not used; the keywords depend only on the field's TypeNo, so fields with the
        /// same TypeNo share one dictionary.
        /// </summary>
        internal static List<Keyword> GetKeywords (global::Therefore.API.TheServer server, global::Therefore.API.TheCategory category, global::Therefore.API.TheCategoryField field)
        {
            Connection.Logger.LogInfoNormal(string.Format("Getting keywords for field no '{0}', type no = '{1}'", field.FieldNo, field.TypeNo));
            // "TypeNo =	 A positive value if the field is a keyword field. -1 otherwise."
            // https://knowledge.thereforeonline.com/api/net/html/P_Therefore_API_TheCategoryField_TypeNo.htm
            global::Therefore.API.TheKeywordDictionary keyword_dictionary = new global::Therefore.API.TheKeywordDictionary();
            keyword_dictionary.LoadByTypeNo(field.TypeNo, server);
            List<Keyword> results = new List<Keyword>();
            foreach (global::Therefore.API.TheKeyword keyword in keyword_dictionary)
            {
                if (!keyword.Deactivated)
                {
                    results.Add(new Keyword(keyword));
                }
            }
            return results;
        }

        /// <summary>
        /// Adds keyword_name to the field's dictionary and returns it as reloaded from the server.
        /// It throws if no keyword with that name is found after the save.
        /// </summary>
        internal static Keyword CreateKeyword (global::Therefore.API.TheServer server, global::Therefore.API.TheCategory category, global::Therefore.API.TheCategoryField field, string keyword_name)
        {
            // Get the dictionary
            Connection.Logger.LogInfoNormal($"Getting keywords for field no '{field.FieldNo}', type no = '{field.TypeNo}'");
            // "TypeNo =	 A positive value if the field is a keyword field. -1 otherwise."
            // https://knowledge.thereforeonline.com/api/net/html/P_Therefore_API_TheCategoryField_TypeNo.htm
            global::Therefore.API.TheKeywordDictionary keyword_dictionary = new global::Therefore.API.TheKeywordDictionary();
            keyword_dictionary.LoadByTypeNo(field.TypeNo, server);
            
            // Add the new keyword
            Connection.Logger.LogInfoNormal($"Adding keyword '{keyword_name}' to dictionary");
            // The dictionary is not checked for the name before adding.
            keyword_dictionary.Add(new global::Therefore.API.TheKeyword { Name = keyword_name });

            // Save the change
            Connection.Logger.LogInfoNormal("Saving changes to keyword dictionary");
            keyword_dictionary.SaveChanges(server);

            // Get (now hopefully) the new keyword
            keyword_dictionary = new global::Therefore.API.TheKeywordDictionary();
            keyword_dictionary.LoadByTypeNo(field.TypeNo, server);
            foreach (global::Therefore.API.TheKeyword keyword in keyword_dictionary)
            {
                // The first keyword whose name matches, ignoring case, is returned, and it may be
                // deactivated, so an existing keyword can be returned instead of the new one.
                if (string.Equals(keyword.Name, keyword_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return new Keyword(keyword);
                }
            }

            throw new Exception($"Could not find keyword '{keyword_name}' after save");
        }
    }
}
