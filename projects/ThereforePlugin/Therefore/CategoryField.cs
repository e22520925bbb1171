/*
 * Wraps one API category field, exposing its caption, number, column name, owning table number,
 * mandatory flag and length, and translating the API field type into CategoryFieldTypes. Keyword
 * listing goes through the parent ICategory given at construction. The static GetKeywordByName
 * works directly on API objects so that Server.CreateDocument can resolve keyword names while it
 * builds a document.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ThereforePlugin.Therefore
{
    public class CategoryField
    {
        /// <summary>
        /// Parent category that answers GetKeywords for this field.
        /// </summary>
        private readonly ICategory _parent;
        private readonly global::Therefore.API.TheCategoryField _field;

        public CategoryField(ICategory parent, global::Therefore.API.TheCategoryField field)
        {
            _parent = parent;
            _field = field;
        }

        internal global::Therefore.API.TheCategoryField Source
        {
            get { return _field; }
        }

        public int ParentTableFieldNumber
        {
            get { return _field.BelongsToTable; }
        }

        public string Caption
        {
            get { return _field.Caption; }
        }

        public int FieldNo
        {
            get { return _field.FieldNo; }
        }

        public string ColumnName
        {
            get { return _field.ColName; }
        }

        public CategoryFieldTypes FieldType
        {
            get
            {
                switch (_field.FieldType)
                {
                    case global::Therefore.API.TheCategoryFieldType.DateField:
                        return CategoryFieldTypes.Date;

                    // Custom fields are split further: single-keyword is tested before
                    // multiple-keyword, and a custom field that is neither stays Custom.
                    case global::Therefore.API.TheCategoryFieldType.CustomField:
                        if (_field.IsSingleKeyword) return CategoryFieldTypes.SingleKeyword;
                        if (_field.IsMultipleKeyword) return CategoryFieldTypes.MultipleKeyword;
                        return CategoryFieldTypes.Custom;

                    case global::Therefore.API.TheCategoryFieldType.IntField:
                        return CategoryFieldTypes.Integer;

                    case global::Therefore.API.TheCategoryFieldType.LabelField:
                        return CategoryFieldTypes.Label;

                    case global::Therefore.API.TheCategoryFieldType.LogicalField:
                        return CategoryFieldTypes.Boolean;

                    case global::Therefore.API.TheCategoryFieldType.MoneyField:
                        return CategoryFieldTypes.Currency;

                    case global::Therefore.API.TheCategoryFieldType.NumericCounter:
                        return CategoryFieldTypes.NumericCounter;

                    case global::Therefore.API.TheCategoryFieldType.StringField:
                        return CategoryFieldTypes.String;

                    case global::Therefore.API.TheCategoryFieldType.TableField:
                        return CategoryFieldTypes.Table;

                    case global::Therefore.API.TheCategoryFieldType.TextCounter:
                        return CategoryFieldTypes.TextCounter;
                }

                // Any API type not listed above also maps to Custom.
                return CategoryFieldTypes.Custom;
            }
        }

        public bool Mandatory
        {
            get { return _field.Mandatory; }
        }

        public int MaxLength
        {
            get { return _field.Length; }
        }

        /// <summary>
        /// Delegates to the parent, passing this wrapper so the parent knows which field's keywords
        /// to return.
        /// </summary>
        public List<Keyword> GetKeywords()
        {
            return _parent.GetKeywords(this);
        }

        /// <summary>
        /// Fetches every keyword of the field through Category.GetKeywords and takes the first
        /// whose name matches, ignoring case under the current culture, so "red" finds "Red". With
        /// no match it creates the keyword when auto_create is true and otherwise throws.
        /// </summary>
        internal static Keyword GetKeywordByName(global::Therefore.API.TheServer server, global::Therefore.API.TheCategory category, global::Therefore.API.TheCategoryField field, string keyword_name, bool auto_create)
        {
            var result = Category.GetKeywords(server, category, field).FirstOrDefault(item => string.Equals(item.Name, keyword_name, StringComparison.CurrentCultureIgnoreCase));
            if (result == null)
            {
                if (auto_create)
                {
                    result = Category.CreateKeyword(server, category, field, keyword_name);
                }
                else
                {
                    throw new Exception(String.Format("Could not find keyword by name '{0}", keyword_name));
                }
            }
            return result;
        }
    }
}
