// Stands in for TheCategory, TheCaseDefinition and TheCategoryField of the Therefore.API COM interop (TheAPI.dll).
// Loading a category or case definition is the Therefore client's work; without the client it fails as an
// unregistered COM class does. The field lookups search the loaded fields.
using System.Collections.Generic;

namespace Therefore.API
{
    public class TheCategory
    {
        protected readonly List<TheCategoryField> _fields = new List<TheCategoryField>();

        public string Name { get; }

        public TheAutoAppendMode AutoAppendMode { get; }

        public int FieldCount => _fields.Count;

        public void Load(string name, TheServer server) => throw TheServer.NoClient();

        public void Load(int number, TheServer server) => throw TheServer.NoClient();

        public TheCategoryField GetFieldByIndex(int index) => _fields[index];

        public TheCategoryField GetFieldByFieldNo(int field_no) => _fields.Find(f => f.FieldNo == field_no);

        public TheCategoryField GetFieldByColName(string column_name) => _fields.Find(f => f.ColName == column_name);
    }

    public class TheCaseDefinition : TheCategory
    {
    }

    public class TheCategoryField
    {
        public TheCategoryFieldType FieldType { get; }
        public int FieldNo { get; }
        public string Caption { get; }
        public string ColName { get; }
        public string IndexDataFieldName { get; }
        /// <summary>The keyword dictionary of a keyword field; -1 for other fields.</summary>
        public int TypeNo { get; } = -1;
        /// <summary>The field number of the table the field is a column of; 0 for none.</summary>
        public int BelongsToTable { get; }
        public bool IsSingleKeyword { get; }
        public bool IsMultipleKeyword { get; }
        public bool Mandatory { get; }
        public int Length { get; }
    }
}
