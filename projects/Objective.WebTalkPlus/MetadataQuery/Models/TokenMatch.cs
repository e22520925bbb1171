using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models
{
    /// <summary>
    /// One token read by QueryTokeniser; Text is what the parser uses, and RawText is what error
    /// messages show.
    /// </summary>
    public class TokenMatch
    {
        /// <summary>
        /// The type of the token containing information such as the start of a group, an operator or text.
        /// </summary>
        public TokenType Type { get; set; }

        /// <summary>
        /// The character position of the token within the string
        /// </summary>
        public int CharPosition { get; set; }

        /// <summary>
        /// The sanitised value of the token. Quotes are not included, escaped quotes are unescaped.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The raw value of the token from the source string.
        /// </summary>
        public string RawText { get; set; }

        /// <summary>
        /// Fields, operators, values and logical operators may all be written quoted or unquoted.
        /// </summary>
        public bool IsQuotedOrUnquotedString => Type == TokenType.QuotedText || Type == TokenType.Text;
    }
}
