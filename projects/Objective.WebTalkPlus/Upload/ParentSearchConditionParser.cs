/*
 * Splits a "field||condition||value" string into a SearchCondition, taking the first three parts
 * in order.
 */
using PriraTor.ObjectiveEcmApi.Common;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Upload
{
    internal class ParentSearchConditionParser
    {
        /// <summary>
        /// Parts beyond the third are ignored. Fewer than three parts throws
        /// IndexOutOfRangeException.
        /// </summary>
        public SearchCondition Parse(string input_string)
        {
            var split_string = input_string.Split(new[] { "||" }, System.StringSplitOptions.None);
            var fieldName = split_string[0];
            var condition = split_string[1];
            var value = split_string[2];

            return new SearchCondition(fieldName, condition, value);
        }
    }
}
