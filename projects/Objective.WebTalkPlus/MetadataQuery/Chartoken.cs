/*
 * Characters the tokeniser switches on for quoted strings and group brackets.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    internal static class Chartoken
    {
		public const char QuotedString = '"';
		public const char StartGroup = '(';
		public const char EndGroup = ')';
    }
}
