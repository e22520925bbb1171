/*
 * Deserialises JSON objects into the concrete model named by their "wstype" field, for any target
 * type assignable to IShortcut. ReadJson buffers the object and maps the wstype string to a WsType
 * through EnumUtil's EnumMember lookup. It then creates the matching model and lets the serializer
 * fill it. Writing is left to default serialization.
 */
using PriraTor.Connectors.iManageWork.Library.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace PriraTor.Connectors.iManageWork.Library
{
    public class ShortcutConverter : JsonConverter
    {
        /// <summary>
        /// Returning false makes Json.NET serialize IShortcut values itself, so the serializer
        /// never reaches WriteJson.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(IShortcut).IsAssignableFrom(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("Custom converter should only be used while deserializing.");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;

            // Loading the whole object first lets wstype be read wherever it sits among the
            // properties. Load throws if the current token is not an object.
            JObject jo = JObject.Load(reader);
            if (jo == null) return null;

            // The lookup compares against EnumMember values, not member names, so the JSON must
            // carry the attribute text exactly.
            var wstype = EnumUtil.ToNullableEnum<WsType>(jo.Value<string>("wstype"));

            if (wstype.HasValue)
            {
                switch (wstype.Value)
                {
                    case WsType.Workspace:
                        var workspace = new Workspace();
                        // JObject.Load consumed the original reader, so a fresh reader over the
                        // buffered object feeds Populate.
                        serializer.Populate(jo.CreateReader(), workspace);
                        return workspace;
                    case WsType.WorkspaceShortcut:
                        var workspaceShortcut = new WorkspaceShortcut();
                        serializer.Populate(jo.CreateReader(), workspaceShortcut);
                        return workspaceShortcut;
                    case WsType.Folder:
                        var folder = new Folder();
                        serializer.Populate(jo.CreateReader(), folder);
                        return folder;
                    case WsType.FolderShortcut:
                        var folderShortcut = new FolderShortcut();
                        serializer.Populate(jo.CreateReader(), folderShortcut);
                        return folderShortcut;
                    case WsType.Document:
                        var document = new Document();
                        serializer.Populate(jo.CreateReader(), document);
                        return document;
                    case WsType.DocumentShortcut:
                        var documentShortcut = new DocumentShortcut();
                        serializer.Populate(jo.CreateReader(), documentShortcut);
                        return documentShortcut;
                }
            }

            // A wstype that matches no case yields null instead of an error.
            return null;
        }
    }
}
