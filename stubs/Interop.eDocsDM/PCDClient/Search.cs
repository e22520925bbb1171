// Stands in for the PCDSearch of the eDOCS DM client: the profiles of the search libraries that meet the criteria.
// A criterion names a column and its value; of the records management criteria, %FILE_SEARCH_VALUE is matched
// against the file part number (PD_FILEPT_NO) when %FIND_IN_FILEPTNO is Y, and closed parts (PD_ACTIVE_STATUS C)
// are found only when %CLOSED_FILES is Y.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interop.eDocsDM.PCDClient
{
    /// <summary>
    /// Execute reads every profile of the added libraries, or of the session's library when none
    /// was added, and keeps those Matches accepts: each criterion not starting with % must equal
    /// that column, ignoring case. NextRow then steps through them; AddReturnProperty records
    /// nothing, so rows keep every column.
    /// </summary>
    public abstract class Search : PCDObject
    {
        private string _searchObject;
        private readonly List<string> _libraries = new List<string>();
        private readonly Dictionary<string, string> _criteria = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private List<Dictionary<string, string>> _rows = new List<Dictionary<string, string>>();
        private int _row = -1;

        public int SetSearchObject(string zObjName)
        {
            _searchObject = null;
            return Run(library =>
            {
                if (!DmStore.HasForm(library, zObjName))
                    return Fail($"Search form '{zObjName}' does not exist in library '{library}'.");
                _searchObject = zObjName;
                return Succeed();
            });
        }

        public int AddSearchLib(string zLibName)
        {
            _libraries.Add(zLibName);
            return Succeed();
        }

        public int AddSearchCriteria(string zPropName, string zCriteria)
        {
            _criteria[zPropName] = zCriteria;
            return Succeed();
        }

        public int AddReturnProperty(string zPropName) => Succeed();

        public int Execute() => Run(session_library =>
        {
            if (_searchObject == null)
                return Fail("No search form is set.");
            var libraries = _libraries.Count == 0 ? new List<string> { session_library } : _libraries.Select(DmStore.Library).ToList();
            if (libraries.Contains(null))
                return Fail("A search library was not found.");
            _rows = libraries.SelectMany(library => DmStore.ProfileNumbers(library).Select(number => DmStore.Read(DmStore.ProfilePath(library, number)))).Where(Matches).ToList();
            _row = -1;
            return Succeed();
        });

        public int NextRow() => ++_row < _rows.Count ? 1 : 0;

        public object GetPropertyValue(string zPropName) => _rows[_row].TryGetValue(zPropName, out var value) ? value : null;

        public int ReleaseResults()
        {
            _rows.Clear();
            return Succeed();
        }

        private bool Matches(Dictionary<string, string> profile)
        {
            string Value(string name) => profile.TryGetValue(name, out var value) ? value : null;
            string Criterion(string name) => _criteria.TryGetValue(name, out var value) ? value : null;

            if (Criterion("%FILE_SEARCH_VALUE") is string file_part && Criterion("%FIND_IN_FILEPTNO") == "Y" && !string.Equals(Value("PD_FILEPT_NO"), file_part, StringComparison.OrdinalIgnoreCase))
                return false;
            if (Criterion("%CLOSED_FILES") != "Y" && string.Equals(Value("PD_ACTIVE_STATUS"), "C", StringComparison.OrdinalIgnoreCase))
                return false;
            return _criteria.Where(c => !c.Key.StartsWith("%")).All(c => string.Equals(Value(c.Key), c.Value, StringComparison.OrdinalIgnoreCase));
        }
    }
}
