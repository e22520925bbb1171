/*
 * Holds problem document IDs in a case-insensitive set and mirrors each new one into a setting as
 * a comma-separated list.
 */
using PriraTor.Connectors.Sdk.Client;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    public class ProblemDocumentIdsSettingStore: IProblemDocumentIds
    {
        private readonly ISetting _setting;
        private readonly HashSet<string> _cache;

        public ProblemDocumentIdsSettingStore(ISetting setting)
        {
            _setting = setting;
            _cache = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
            // Empty entries are dropped, and IDs repeated in the stored value, ignoring case,
            // collapse into one entry.
            foreach (string document_id in setting.Value?.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries) ?? new string[0])
                _cache.Add(document_id);
        }


        public int Count => _cache.Count;

        public void Add(string document_id)
        {
            if(_cache.Add(document_id))
            {
                // The first ID overwrites the value instead of appending to it, so leftover text
                // such as stray commas is not kept in front of it.
                if (_cache.Count == 1)
                    _setting.Value = document_id;
                else
                    _setting.Value += "," + document_id;
            }
        }

        public bool Contains(string document_id)
        {
            return _cache.Contains(document_id);
        }
    }
}
