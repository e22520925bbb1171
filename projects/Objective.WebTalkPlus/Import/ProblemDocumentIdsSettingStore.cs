/*
 * Keeps a case-insensitive set of document ids backed by a comma-separated setting. The
 * constructor loads the set from the setting value, and each new id is added to both, so the set
 * and the setting stay in step.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public class ProblemDocumentIdsSettingStore : IProblemDocumentIds
    {
        private readonly ISetting _setting;
        private readonly HashSet<string> _cache;

        public ProblemDocumentIdsSettingStore(ISetting setting)
        {
            _setting = setting;
            _cache = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);

            // Empty entries are dropped, so ',a,,b' loads two ids; a null value loads none.
            foreach (string document_id in setting.Value?.Split(new []{','}, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>())
            {
                _cache.Add(document_id);
            }
        }

        public int Count => _cache.Count;

        public void Add(string document_id)
        {
            bool has_added = _cache.Add(document_id);
            if (has_added)
            {
                // When the set now holds one entry the setting is overwritten instead of appended,
                // so no leading comma appears; an id already present in any letter case changes
                // nothing.
                if (_cache.Count == 1)
                {
                    _setting.Value = document_id;
                }
                else
                {
                    _setting.Value = _setting.Value + "," + document_id;
                }
            }
        }

        public bool Contains(string document_id)
        {
            return _cache.Contains(document_id);
        }
    }
}
