/*
 * Identifies a tree node by type and path, and converts it to and from text shaped like
 * "type=...&path=...". Each value is percent-escaped, so a path holding '&' or '=' survives the
 * round trip. Deserialise reads the pairs back into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.MelriDex.Service
{
    internal class NodeKeys
    {
        public NodeTypes Type { get; set; }
        /// <summary>
        /// A NodeTypes value missing from _typeMap throws KeyNotFoundException here and in
        /// Serialise.
        /// </summary>
        public string TypeName => _typeMap[Type];
        public string Path { get;set; }

        private static readonly Dictionary<NodeTypes,string> _typeMap = new Dictionary<NodeTypes,string>
        {
            { NodeTypes.ServerRoot, "ServerRoot"},
            { NodeTypes.DomainsTab, "DomainsTab"},
            { NodeTypes.FavouritesTab, "FavouritesTab"},
            { NodeTypes.Domain, "Domain"},
            { NodeTypes.Folder, "Folder"},
            { NodeTypes.Document, "Document"},
        };

        public NodeKeys()
        {

        }

        public NodeKeys(NodeTypes type, string path)
        {
            Type = type;
            Path = path;
        }

        public string Serialise()
        {
            var serialised_type = Uri.EscapeDataString(_typeMap[Type]);
            // A null path is written as empty; example: Folder with path "A&B" gives
            // "type=Folder&path=A%26B".
            var serialised_path = Uri.EscapeDataString(Path ?? "");

            return ($"type={serialised_type}&path={serialised_path}");
        }

        public static NodeKeys Deserialise(string input_value)
        {
            var node_keys = new NodeKeys();

            // Empty segments are skipped, unknown names are ignored, and a missing pair leaves
            // that property at its default (first enum value, or a null path).
            foreach (var element in input_value.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Escaping in Serialise keeps any raw '=' out of the values, so only the separator
                // between name and value is split on.
                var parts = element.Split(new[] { '=' });
                var name = parts[0];
                var value = Uri.UnescapeDataString(parts[1]);

                switch (name)
                {
                    case "type":
                        node_keys.Type = NodeTypeFromName(value);
                        break;

                    case "path":
                        node_keys.Path = value;
                        break;
                }
            }

            return (node_keys);
        }

        private static NodeTypes NodeTypeFromName(string name)
        {
            // The name must equal a map value exactly, or this throws.
            if (!_typeMap.ContainsValue(name))
                throw new Exception("Invalid item type: " + name);

            return (_typeMap.First(i => string.Equals(i.Value, name, StringComparison.OrdinalIgnoreCase)).Key);
        }
    }
}
