// Part of the stand-in for the Microsoft Graph mail API: the OData $filter of a message query, as the connector sends it:
// conditions "path op literal" (eq, ne, gt, ge, lt, le) and contains/startswith/endswith(path,'text'), joined by and/or
// with parentheses. A path ("from/emailAddress/address") is read from the message's JSON; text compares ignoring case.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace OutlookGraphServer
{
    sealed class Filter
    {
        static readonly Regex Token = new(@"\s*(\(|\)|,|'(?:[^']|'')*'|[^\s(),']+)");

        readonly List<string> _tokens;
        int _next;

        Filter(string text)
        {
            _tokens = Token.Matches(text).Select(x => x.Groups[1].Value).ToList();
        }

        /// <summary>Whether the message passes the filter (none: every message); a filter it can't read is a bad request.</summary>
        public static bool Matches(string text, JsonObject message)
        {
            if (string.IsNullOrWhiteSpace(text))
                return true;
            var filter = new Filter(text);
            var result = filter.Or(message);
            return filter._next == filter._tokens.Count ? result : throw GraphError.BadRequest("Invalid filter clause");
        }

        string Take() => _next < _tokens.Count ? _tokens[_next++] : throw GraphError.BadRequest("Invalid filter clause");

        bool Peek(string token) => _next < _tokens.Count && string.Equals(_tokens[_next], token, StringComparison.OrdinalIgnoreCase);

        bool Or(JsonObject message)
        {
            var result = And(message);
            while (Peek("or"))
            {
                _next++;
                result |= And(message);
            }
            return result;
        }

        bool And(JsonObject message)
        {
            var result = Condition(message);
            while (Peek("and"))
            {
                _next++;
                result &= Condition(message);
            }
            return result;
        }

        bool Condition(JsonObject message)
        {
            if (Peek("("))
            {
                _next++;
                var inner = Or(message);
                return Take() == ")" ? inner : throw GraphError.BadRequest("Invalid filter clause");
            }
            var first = Take();
            if (Peek("("))
            {
                _next++;
                var value = Value(message, Take());
                if (Take() != ",")
                    throw GraphError.BadRequest("Invalid filter clause");
                var text = Literal(Take());
                if (Take() != ")")
                    throw GraphError.BadRequest("Invalid filter clause");
                return first.ToLowerInvariant() switch
                {
                    "contains" => value.Contains(text, StringComparison.OrdinalIgnoreCase),
                    "startswith" => value.StartsWith(text, StringComparison.OrdinalIgnoreCase),
                    "endswith" => value.EndsWith(text, StringComparison.OrdinalIgnoreCase),
                    _ => throw GraphError.BadRequest($"Unsupported function '{first}'")
                };
            }
            var op = Take().ToLowerInvariant();
            var compared = string.Compare(Value(message, first), Literal(Take()), StringComparison.OrdinalIgnoreCase);
            return op switch
            {
                "eq" => compared == 0,
                "ne" => compared != 0,
                "gt" => compared > 0,
                "ge" => compared >= 0,
                "lt" => compared < 0,
                "le" => compared <= 0,
                _ => throw GraphError.BadRequest($"Unsupported operator '{op}'")
            };
        }

        /// <summary>The message's value at the path as text (true/false for a flag, empty when missing).</summary>
        static string Value(JsonObject message, string path)
        {
            JsonNode node = message;
            foreach (var name in path.Split('/'))
                node = (node as JsonObject)?.FirstOrDefault(x => string.Equals(x.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            return node is JsonValue value && value.TryGetValue(out bool flag) ? (flag ? "true" : "false") : (string)node ?? "";
        }

        static string Literal(string token) => token.StartsWith('\'') ? token[1..^1].Replace("''", "'") : token;
    }
}
