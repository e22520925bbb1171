/*
 * Exception whose message reads "Parse '<type>' string failed. <message>", for example with type
 * "date".
 */
using System;

namespace ObjectivePlugin.Plugin.Exceptions
{
    public class ParseException : Exception
    {
        public ParseException(string type, string message)
            : base(FormatMessage(type, message))
        {
        }

        private static string FormatMessage(string type, string message)
        {
            return string.Format("Parse '{0}' string failed. {1}", type, message);
        }
    }
}
