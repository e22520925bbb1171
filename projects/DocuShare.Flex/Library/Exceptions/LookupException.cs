using System;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Exceptions
{
    /// <summary>
    /// Exception class used with the DocuShare Flex lookup.
    /// </summary>
    internal class LookupException : Exception
    {
        public string ErrorMessage { get; }

        /// <summary>
        /// Defaults to an empty message, so ErrorMessage is never null unless null is passed
        /// explicitly.
        /// </summary>
        public LookupException(string error_message = "")
            : base(error_message)
        {
            ErrorMessage = error_message;
        }
    }
}
