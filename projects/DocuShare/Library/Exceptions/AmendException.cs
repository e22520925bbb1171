using System;

namespace PriraTor.Connectors.DocuShare.Library.Exceptions
{
    /// <summary>
    /// Appending, prepending or replacing the pages of a stored document failed.
    /// </summary>
    internal class AmendException : Exception
    {
        public AmendAction Action { get; }

        public AmendException(AmendAction action, string message)
            : base(message)
        {
            Action = action;
        }

        public AmendException(Exception inner_exception, AmendAction action, string message)
            : base(message, inner_exception)
        {
            Action = action;
        }
    }
}
