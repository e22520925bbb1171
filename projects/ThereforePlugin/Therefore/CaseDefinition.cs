using System.Linq;
using System.Collections.Generic;

namespace ThereforePlugin.Therefore
{
    /// <summary>
    /// Represents a Therefore<![CDATA[®]]> case definition
    /// </summary>
    public class CaseDefinition : ICategory
    {
        /// <summary>
        /// Wraps a server case definition so it can be treated like a category through ICategory.
        /// </summary>
        private readonly global::Therefore.API.TheServer _server;
        private readonly global::Therefore.API.TheCaseDefinition _caseDefinition;

        internal CaseDefinition(global::Therefore.API.TheServer server, global::Therefore.API.TheCaseDefinition case_definition)
        {
            _server = server;
            _caseDefinition = case_definition;
        }
        /// <summary>
        /// Gets the name of the case definition
        /// </summary>
        public string Name
        {
            get { return _caseDefinition.Name; }
        }

        /// <summary>
        /// Returns a <seealso cref="CategoryField"/> using its data column name. 
        /// </summary>
        /// <param name="column_name">The data column name of the field</param>
        /// <returns></returns>
        public CategoryField GetFieldByColumnName (string column_name)
        {
            Connection.Logger.LogInfoNormal("Getting field by column name '{0}'", column_name);
            global::Therefore.API.TheCategoryField category_field = _caseDefinition.GetFieldByColName(column_name);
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
            global::Therefore.API.TheCategoryField category_field = _caseDefinition.GetFieldByIndex(field_index);
            return new CategoryField(this, category_field);
        }

        /// <summary>
        /// Returns a list of all fields in the case definition
        /// </summary>
        /// <returns>A list of <seealso cref="CategoryField"/></returns>
        public List<CategoryField> GetFields()
        {
            // The list is built once per call from the server object, and the wrappers are not
            // cached.
            return GetFields(_caseDefinition).Select(field => new CategoryField(this, field)).ToList();
        }

        internal static List<global::Therefore.API.TheCategoryField> GetFields(global::Therefore.API.TheCaseDefinition case_definition)
        {
            List<global::Therefore.API.TheCategoryField> results = new List<global::Therefore.API.TheCategoryField>();
            // Fields are read by index from 0 to FieldCount - 1, so the list keeps the order of
            // the case definition.
            for (int i = 0; i < case_definition.FieldCount; i++)
            {
                results.Add(case_definition.GetFieldByIndex(i));
            }
            return results;
        }

        /// <summary>
        /// Returns a list of <seealso cref="Keyword"/> objects for the specified field
        /// </summary>
        /// <param name="field">A <seealso cref="CategoryField"/> of the case definition</param>
        /// <returns></returns>
        /// <remarks>The field must be of type <seealso cref="CategoryFieldTypes.SingleKeyword"/> or <seealso cref="CategoryFieldTypes.MultipleKeyword"/></remarks>
        public List<Keyword> GetKeywords(CategoryField field)
        {
            return GetKeywords(_server, _caseDefinition, field.Source);
        }

        /// <summary>
        /// case_definition is not used; the keywords depend only on the field's TypeNo.
        /// </summary>
        internal static List<Keyword> GetKeywords (global::Therefore.API.TheServer server, global::Therefore.API.TheCaseDefinition case_definition, global::Therefore.API.TheCategoryField field)
        {
            Connection.Logger.LogInfoNormal(string.Format("Getting keywords for field no '{0}', type no = '{1}'", field.FieldNo, field.TypeNo));
            global::Therefore.API.TheKeywordDictionary keyword_dictionary = new global::Therefore.API.TheKeywordDictionary();
            keyword_dictionary.LoadByTypeNo(field.TypeNo, server);
            List<Keyword> results = new List<Keyword>();
            foreach (global::Therefore.API.TheKeyword keyword in keyword_dictionary)
            {
                // Deactivated keywords are left out, so an empty list can mean either no keywords
                // or only deactivated ones.
                if (!keyword.Deactivated)
                {
                    results.Add(new Keyword(keyword));
                }
            }
            return results;
        }
    }
}
