/*
 * Holds the zero-valued success and sentinel codes, the buffer lengths and the attribute-name
 * strings used with the ObjPB API.
 */
namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// Return codes, buffer sizes and attribute names of the ObjPB API calls.
    /// </summary>
    internal partial class ObjectiveConstants
    {
        /// <summary>
        /// A success return code, an invalid handle and an empty result count all equal 0, so they
        /// can be told apart only by which value a check reads.
        /// </summary>
        internal const int RC_SUCCESS = 0;
        internal const int INVALID_OBJECT_HANDLE = 0;
        internal const int RESULT_COUNT_ZERO = 0;

        internal const int DEFAULT_STRING_BUFFER_SIZE = 255;
        internal const int DEFAULT_BUFFER_SIZE = 2000;
        internal const int LARGE_BUFFER_SIZE = 25000;

        internal const string ATTRIBUTE_OBJECT_ID = "id_object";
        internal const string ATTRIBUTE_OBJECT_NAME = "name";
        internal const string ATTRIBUTE_PARENT_ID = "id_parent";
        internal const string ATTRIBUTE_KEYWORD_LIBRARY_ID = "id_keyword_library";
        internal const string ATTRIBUTE_RELATED_KEYWORDS = "text_related_keywords";
    }
}
