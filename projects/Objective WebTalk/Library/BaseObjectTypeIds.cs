/*
 * Type identifier strings for base objects; ImportDocument passes DOCUMENT to InspectObject to get
 * the name shown in its search form.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    internal static class BaseObjectTypeIds
    {
        public const string CATALOGUE = "dotdA25";
        public const string DOCUMENT = "dotdA9";
        public const string ELECTRONIC_OBJECT = "dotdA81";
        public const string FILE = "dotdA11";
        public const string FOLDER = "dotdA12";
        public const string KEYWORD = "dotdA63";
        public const string KEYWORD_LIBRARY = "dotdA82";
    }
}
