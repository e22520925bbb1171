using System.Collections.Generic;

namespace ThereforePlugin.Therefore
{
    /// <summary>
    /// What a Therefore category and a case definition share, so fields and keywords are browsed alike.
    /// </summary>
    public interface ICategory
    {
        CategoryField GetFieldByColumnName(string column_name);

        List<CategoryField> GetFields();

        List<Keyword> GetKeywords(CategoryField field);
    }
}
