/*
 * Raised when a named field is missing from an object's type catalogue value. The message carries
 * the object's type, its id and the field name, and both the reference and the field name stay
 * available as properties.
 */
using System;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class CatalogueFieldValueNotFoundException : Exception
    {
        public ResponseRef Object { get; }
        public string FieldName { get; }

        public CatalogueFieldValueNotFoundException(ResponseRef @object, string field_name) : base(
            "Could not find value for catalogue field '" + field_name + "' on " + @object.Type + ". ObjectId=" + @object.Id)
        {
            this.Object = @object;
            this.FieldName = field_name;
        }
    }
}
