// Stands in for TheIndexData / ITheIndexData of the Therefore.API COM interop (TheAPI.dll). A document's index data
// lives in the Therefore client; without the client its calls fail as an unregistered COM class does.
using System.Collections.Generic;

namespace Therefore.API
{
    public interface ITheIndexData { }

    public class TheIndexData : ITheIndexData
    {
        public TheCategory Category { get; }

        public int DocNo { get; }

        public void SetCategory(int category_no, TheServer server) => throw TheServer.NoClient();

        public void SetCategory(string category_name, TheServer server) => throw TheServer.NoClient();

        public void SetValueByColName(string column_name, object value) => throw TheServer.NoClient();

        public TheTableDataType GetTableValue(int field_no) => throw TheServer.NoClient();

        public void SetTableValue(string field_name, TheTableDataType table) => throw TheServer.NoClient();

        public void FillDependentFields(TheServer server) => throw TheServer.NoClient();

        public int EditIxData(TheServer server, string title, string caption, string file_name) => throw TheServer.NoClient();

        public TheIndexData GetAutoAppendIxData(TheServer server) => throw TheServer.NoClient();

        public void CopyFrom(TheIndexData source) => throw TheServer.NoClient();
    }

    /// <summary>The rows of a table field, each a value by column name.</summary>
    public class TheTableDataType
    {
        private readonly List<Dictionary<string, object>> _rows = new List<Dictionary<string, object>>();

        public void SetValue(string column_name, int row_index, object value)
        {
            while (_rows.Count <= row_index)
            {
                _rows.Add(new Dictionary<string, object>());
            }
            _rows[row_index][column_name] = value;
        }
    }
}
