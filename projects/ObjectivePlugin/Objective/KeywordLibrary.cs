/*
 * Keeps a flat list of Keyword objects and fills it from ObjectiveKeyword entries in
 * BuildKeywordLibrary. A first pass adds each entry not already present, and a second pass sets
 * ParentID from the entry's comma-separated ChildKeywordIDs. The hierarchy is therefore expressed
 * through ParentID links rather than by nesting keywords in Keyword.Items, and GetLevelOneKeywords
 * reads it back by picking the entries with no parent. AddKeyword, BuildKeywordLibrary and
 * GetLevelOneKeywords log exceptions instead of throwing them, so callers get no failure signal.
 * Copy returns a library with its own deep-copied keyword list.
 */
using System.Collections.Generic;
using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.Objective
{
   
    internal class KeywordLibrary
    {
        private readonly PluginLogger _pluginLogger;
        /// <summary>
        /// Backing list for Items; AddKeyword and BuildKeywordLibrary write to this field directly,
        /// so they follow whatever list the Items setter last assigned.
        /// </summary>
        private List<Keyword> _keywords;

       
        internal KeywordLibrary(PluginLogger logger)
        {
            _pluginLogger = logger;
            _keywords = new List<Keyword>();
        }

        /// <summary>
        /// This is the name of the Keyword library being used in Objective
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// This is the unique ID of the Keyword Library being used in Objective
        /// </summary>
        internal string Id { get; set; }

       
        internal List<Keyword> Items
        {
            get { return _keywords; }
            set { _keywords = value; }
        }

        /// <summary>
        /// This function will add keyword definitions to our internal keyword library.
        /// </summary>
        /// <param name="keyword_id"></param>
        /// <param name="keyword_name"></param>
        /// <param name="parent_keyword"></param>
        internal void AddKeyword(string keyword_id, string keyword_name, string parent_keyword)
        {
            // A failure here is only logged; the caller cannot tell whether the keyword was added.
            try
            {
                _keywords.Add(new Keyword(keyword_id, keyword_name, parent_keyword));
            }
            catch (System.Exception exception)
            {
                _pluginLogger.LogException(exception);
            }
        }

        
        /// <summary>
        /// Scans only the top-level Items list, not any nested Keyword.Items, and returns the first
        /// keyword whose Id matches exactly, or null if none does.
        /// </summary>
        internal Keyword GetChildKeywordByID(string child_id)
        {
            foreach (Keyword keyword in Items)
            {
                if (keyword.Id == child_id)
                {
                    return keyword;
                }
            }
            return null;
        }

        /// <summary>
        /// This function will build a multi-level keyword library
        /// </summary>
        /// <param name="objective_keywords"></param>
        internal void BuildKeywordLibrary(List<ObjectiveKeyword> objective_keywords)
        {
            try
            {
                _pluginLogger.LogInfoNormal("Adding {0} keywords to library", objective_keywords.Count);
                bool matchFound;
                // First pass: adds each incoming keyword unless an existing one matches it.
                // Because added keywords go straight into _keywords, a later duplicate in the same
                // input list matches the earlier one and is skipped.
                for (var i = 0; i < objective_keywords.Count; i++)
                {
                    matchFound = false;
                    foreach (var keyword in _keywords)
                    {
                        _pluginLogger.LogInfoNormal("Comparing {0} ({2}) to {1} ({3})", keyword.Id, objective_keywords[i].ID, keyword.Name, objective_keywords[i].Name);
                        // A match on either Id or Name is enough. For example, an existing keyword
                        // with Id K1 and Name Red blocks an incoming one with ID K2 and Name Red,
                        // so K2 never enters the library and the second pass finds nothing for it.
                        if (keyword.Id == objective_keywords[i].ID || keyword.Name == objective_keywords[i].Name)
                        {
                            _pluginLogger.LogInfoNormal("Match found");
                            matchFound = true;
                            break;
                        }
                    }
                    if (!matchFound)
                    {
                        // The parent is left empty here and filled in by the second pass.
                        _keywords.Add(new Keyword(objective_keywords[i].ID, objective_keywords[i].Name, ""));
                    }
                }

                _pluginLogger.LogInfoNormal("Updating Child Keywords");
                // Second pass: matches by Id only and updates every library keyword that has that
                // Id.
                for (int i = 0; i < objective_keywords.Count; i++)
                {
                    foreach (var keyword in _keywords)
                    {
                        if (keyword.Id == objective_keywords[i].ID)
                        {
                            _pluginLogger.LogInfoNormal("Keyword: {0}, Children: {1}",
                                objective_keywords[i].Name,
                                objective_keywords[i].ChildKeywordIDs);
                            if (!string.IsNullOrEmpty(objective_keywords[i].ChildKeywordIDs))
                            {
                                // The string is read as tag,value pairs. For "a,K7,b,K3", j=0 sees
                                // tag "a" and skips it, and j=2 sees "b" and sets ParentID to K3.
                                // Tags are compared exactly, so "b" with a leading space does not
                                // match. If several "b" pairs are present, the last one wins.
                                var lst = objective_keywords[i].ChildKeywordIDs.Split(',');
                                for (int j = 0; j < lst.Length; j += 2)
                                {
                                    if (lst[j] == "b")
                                    {
                                        // A trailing "b" with no value after it is ignored rather
                                        // than indexing past the end.
                                        if (j + 1 < lst.Length)
                                        {
                                            _pluginLogger.LogInfoNormal("Adding Parent ID {0} to Keyword {1}",
                                                lst[j + 1], keyword.Id);
                                            keyword.ParentID = lst[j + 1];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                _pluginLogger.LogInfoNormal("Keyword Library successfully built");
            }
            catch (System.Exception exception)
            {
                // An exception part way through leaves the keywords added or updated so far in
                // place.
                _pluginLogger.LogException(exception);
            }
        }

        /// <summary>
        /// This function will make a copy of the current keyword library
        /// </summary>
        /// <returns></returns>
        internal KeywordLibrary Copy()
        {
            // MemberwiseClone shares the logger, Name and Id with the original. Replacing Items
            // with new copies means edits to the copy's keywords do not reach the original.
            var copy = (KeywordLibrary)MemberwiseClone();
            copy.Items = new List<Keyword>();
            foreach (var item in Items)
            {
                copy.Items.Add(item.Copy());
            }
            return copy;
        }

        /// <summary>
        /// This function will get the first level items (no parents) of a Multi-Level Keyword Library
        /// </summary>
        /// <param name="keyword_ids"></param>
        /// <param name="keyword_names"></param>
        /// <param name="keyword_list"></param>
        internal void GetLevelOneKeywords(ref string[] keyword_ids, ref string[] keyword_names, List<Keyword> keyword_list)
        {
            try
            {
                // The outputs are reset before the loop. After an exception the caller keeps
                // whatever had been appended up to that point.
                keyword_ids = new string[0];
                keyword_names = new string[0];
                for (int i = 0; i < keyword_list.Count; i++)
                {
                    // A null or empty ParentID marks a top-level keyword. The list scanned is the
                    // keyword_list argument, not this library's Items.
                    if (string.IsNullOrEmpty(keyword_list[i].ParentID))
                    {
                        ArrayUtil.Append(ref keyword_ids, keyword_list[i].Id);
                        ArrayUtil.Append(ref keyword_names, keyword_list[i].Name);
                    }
                }
            }
            catch (System.Exception exception)
            {
                _pluginLogger.LogException(exception);
            }
        }
    }
}
