/*
 * Reports an upload-document run as a success flag, error messages and the resulting document
 * references. It carries no settings, so both password methods simply return a clone made through
 * the copy constructor. Succeeded and Failed build the two outcomes, each filling the unused side
 * with an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Commands.Output
{
    [Serializable]
    public class UploadDocumentCommandOutput : ICommandInputOutput<UploadDocumentCommandOutput>, ICloneable
    {
        public UploadDocumentCommandOutput()
        {
        }

        [SetsRequiredMembers]
        public UploadDocumentCommandOutput(UploadDocumentCommandOutput item_to_copy)
        {
            Success = item_to_copy.Success;
            DocumentReferences = item_to_copy.DocumentReferences.DeepCopy();
            Errors = item_to_copy.Errors.DeepCopy();
        }

        public required bool Success { get; init; }

        public required IEnumerable<string> Errors { get; init; }

        public required IEnumerable<DocumentReference> DocumentReferences { get; init; }

        public UploadDocumentCommandOutput EncryptPasswords() => (UploadDocumentCommandOutput)this.Clone();

        public UploadDocumentCommandOutput DecryptPasswords() => (UploadDocumentCommandOutput)this.Clone();

        public object Clone() => new UploadDocumentCommandOutput(this);

        /// <summary>
        /// The given references are stored as passed, not copied, and Errors is set to an empty
        /// collection.
        /// </summary>
        public static UploadDocumentCommandOutput Succeeded(
            IEnumerable<DocumentReference> document_reference)
        {
            return new UploadDocumentCommandOutput()
            {
                Success = true,
                Errors = [],
                DocumentReferences = document_reference
            };
        }

        public static UploadDocumentCommandOutput Failed(params string[] error_messages)
        {
            // An explicit null array passed to the params parameter becomes an empty Errors list,
            // and calling Failed() with no arguments already gives an empty array.
            return new UploadDocumentCommandOutput()
            {
                Success = false,
                Errors = error_messages ?? [],
                DocumentReferences = []
            };
        }
    }
}
