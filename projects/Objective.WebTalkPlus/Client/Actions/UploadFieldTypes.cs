
/*
 * Defines four field type names as constants and as ready-made arrays. All lists String, Number,
 * Boolean and Date in that order, and each of the other arrays holds just one of them.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    /// <summary>The field type lists the upload actions offer.</summary>
    internal static class UploadFieldTypes
    {
        public const string STRING = "String";
        public const string NUMBER = "Number";
        public const string BOOLEAN = "Boolean";
        public const string DATE = "Date";

        public static readonly string[] All = { STRING, NUMBER, BOOLEAN, DATE };
        public static readonly string[] StringOnly = { STRING };
        public static readonly string[] NumberOnly = { NUMBER };
        public static readonly string[] BooleanOnly = { BOOLEAN };
    }
}
