/*
 * Holds fixed supertype ids, id prefixes and keyword relation markers, plus helpers that test an
 * id's leading prefix with an anchored regular expression through CommonFunctions.
 */
using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.Objective {

    internal partial class ObjectiveConstants {

        internal const string CATALOGUESUPERTYPEID = "dotdA25";
        internal const string DOCUMENTSUPERTYPEID = "dotdA9";
        internal const string ELECTRONICOBJECTSUPERTYPEID = "dotdA81";
        internal const string FILESUPERTYPEID = "dotdA11";
        internal const string FOLDERSUPERTYPEID = "dotdA12";
        internal const string KEYWORDSUPERTYPEID = "dotdA63";
        internal const string KEYWORDLIBRARYSUPERTYPEID = "dotdA82";
        internal const string USER_SUPER_TYPE_ID = "dotdA6";
        internal const string GROUP_SUPER_TYPE_ID = "dotdA13";

        /// <summary>
        /// Where these prefixes end in A, the check helpers below also accept B in that position.
        /// </summary>
        internal const string KEYWORDIDPREFIX           = "k";
        internal const string KEYWORDLIBRARYIDPREFIX    = "dkwl";
        internal const string ELECTRONICOBJECTIDPREFIX  = "eobjA";
        internal const string FILEIDPREFIX              = "q";
        internal const string FOLDERIDPREFIX            = "f";
        internal const string CATALOGUEIDPREFIX         = "cA";
        internal const string DOCUMENTIDPREFIX          = "A";

        internal const string APPLICATION_NAME = "PriraTor";

        internal const string BROADER_KEYWORD_ID = "b";
        internal const string NARROWER_KEYWORD_ID = "n";

        /// <summary>
        /// Negative, so it lies outside any non-negative index.
        /// </summary>
        internal const int PARENT_INDEX_NONE = -1;

        internal static bool StartsWithDocumentIdPrefix(string document_id) {
            // The caret anchors the match at the start, so "A17" and "B3" pass while "qA17" does
            // not.
            return CommonFunctions.StringContainsRegex(document_id, "^[AB]", true);
        }

        internal static bool StartsWithFileIdPrefix(string file_id) {
            // Needs "qA" or "qB" first; a bare "q" followed by a digit fails.
            return CommonFunctions.StringContainsRegex(file_id, "^q[AB]", true);
        }

        internal static bool StartsWithFolderIdPrefix(string folder_id) {
            return CommonFunctions.StringContainsRegex(folder_id, "^f[AB]",true);
        }

        internal static bool StartsWithElectronicObjectIdPrefix(string electronic_object) {
            // Matches "eobjA" or "eobjB" at the start, so ids built from ELECTRONICOBJECTIDPREFIX
            // pass.
            return CommonFunctions.StringContainsRegex(electronic_object, "^eobj[AB]", true);
        }
    }
}
