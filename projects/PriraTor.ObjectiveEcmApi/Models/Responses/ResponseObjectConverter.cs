/*
 * Picks the concrete response class from an object's "type" property while Json.NET reads it.
 * CanConvert claims only the four base types, so properties declared as a concrete class are read
 * normally. ReadJson buffers the object, looks its type up in the table and builds that subclass
 * when it fits the declared type, otherwise the declared type itself. CanWrite is false, so
 * writing takes Json.NET's default path.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>Reads an object typed as a base class into the subclass its "type" names.</summary>
    internal sealed class ResponseObjectConverter : JsonConverter
    {
        /// <summary>
        /// Keys are the API's type names, matched ignoring case, so Folder and folder resolve
        /// alike.
        /// </summary>
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            ["document"] = typeof(ResponseEDocument), ["documentVersion"] = typeof(ResponseDocumentVersion), ["folder"] = typeof(ResponseFolder),
            ["file"] = typeof(ResponseFile), ["filePart"] = typeof(ResponseFilePart), ["electronicObject"] = typeof(ResponseElectronicObject),
            ["group"] = typeof(ResponseGroup), ["user"] = typeof(ResponseUser), ["keyword"] = typeof(ResponseKeyword),
            ["keywordLibrary"] = typeof(ResponseKeywordLibrary), ["location"] = typeof(ResponseLocation), ["internetLink"] = typeof(ResponseInternetLink),
            ["physicalContainer"] = typeof(ResponsePhysicalContainer), ["physicalDocument"] = typeof(ResponsePhysicalDocument),
            ["physicalObject"] = typeof(ResponsePhysicalObject), ["report"] = typeof(ResponseReport), ["repository"] = typeof(ResponseRepository),
            ["workflow"] = typeof(ResponseWorkflow), ["alias"] = typeof(ResponseAlias), ["definition"] = typeof(ResponseObjectType),
            ["catalogue"] = typeof(ResponseCatalogue), ["field"] = typeof(ResponseFieldDefinition), ["securityDetails"] = typeof(ResponseSecurityDetails),
            ["privilege"] = typeof(ResponsePrivilege)
        };

        public override bool CanWrite => false;

        public override bool CanConvert(Type object_type) =>
            object_type == typeof(ResponseRef) || object_type == typeof(ResponseHierarchyObject) || object_type == typeof(ResponseCatalogueableObject) || object_type == typeof(ResponseMainObject);

        public override object ReadJson(JsonReader reader, Type object_type, object existing_value, JsonSerializer serializer)
        {
            // A JSON null stays null rather than reaching JObject.Load, which needs an object.
            if (reader.TokenType == JsonToken.Null)
                return null;
            var json = JObject.Load(reader);
            var type = (string)json["type"];
            // Example: declared ResponseMainObject with type folder gives ResponseFolder, but type
            // user falls back to ResponseMainObject since ResponseUser does not derive from it; a
            // missing or unknown type also keeps the declared type.
            var target = type != null && Types.TryGetValue(type, out var sub_type) && object_type.IsAssignableFrom(sub_type) ? sub_type : object_type;
            var result = Activator.CreateInstance(target);
            // Populate fills the instance made above, so falling back to a base type does not loop
            // back into this converter.
            serializer.Populate(json.CreateReader(), result);
            return result;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
