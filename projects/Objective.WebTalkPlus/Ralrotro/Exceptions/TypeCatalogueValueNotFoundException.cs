/*
 * Raised by the repository converters when a response carries no type catalogue value at all; the
 * message gives the object's type and id.
 */
using System;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class TypeCatalogueValueNotFoundException : Exception
    {
        public ResponseRef Object { get; }

        public TypeCatalogueValueNotFoundException(ResponseRef @object) : base(
            "Could not find type catalogue on " + @object.Type + ". ObjectId=" + @object.Id)
        {
            this.Object = @object;
        }
    }
}
