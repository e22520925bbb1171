/*
 * Reports that no document type with the given name was found, keeping the name in
 * DocumentTypeName.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class DocumentTypeNotFoundException : Exception
    {
        public string DocumentTypeName { get; }

        public DocumentTypeNotFoundException(string name) : base($"Could not find document type '{name}'")
        {
            DocumentTypeName = name;
        }
    }
}
