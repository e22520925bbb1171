/*
 * Reports that the current user may not create a document inside the given object. The reference
 * is kept, and its type and id appear in the message.
 */
using System;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class InsufficientCreatePermissionsException : Exception
    {
        public ResponseRef Object { get; }

        public InsufficientCreatePermissionsException(ResponseRef @object) : base(
            "Insufficient permissions to create document within " + @object.Type + " " + @object.Id)
        {
            this.Object = @object;
        }
    }
}
