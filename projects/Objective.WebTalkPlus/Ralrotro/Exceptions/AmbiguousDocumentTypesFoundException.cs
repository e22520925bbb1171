/*
 * Signals that a document type name matched more than one object, keeping the searched name for
 * callers to report.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class AmbiguousDocumentTypesFoundException : Exception
    {
        public string DocumentTypeName { get; }

        public AmbiguousDocumentTypesFoundException(string name) : base("Found ambiguous matches for document type '" + name + "'")
        {
            this.DocumentTypeName = name;
        }
    }
}
