/*
 * Exception for failed string parsing, with messages formatted as "Parse '<type>' string failed.
 * <message>".
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Exceptions;

public class ParseException : Exception
{
    public ParseException(string type, string message) : base(FormatMessage(type, message))
    {
    }

    private static string FormatMessage(string type, string message) => $"Parse '{type}' string failed. {message}";
}
