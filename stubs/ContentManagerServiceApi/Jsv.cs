// Part of the stand-in for the Content Manager Service API: reads the JSV (ServiceStack's type-less text format)
// that a multipart request carries in its form fields, e.g. {TrimType:Record,Uri:5} or [{a:1},{a:2}], as JSON nodes
// whose values are all strings.
using System.Text;
using System.Text.Json.Nodes;

namespace ContentManagerServiceApi
{
    sealed class Jsv
    {
        readonly string _text;
        int _at;

        Jsv(string text) => _text = text;

        /// <summary>A form field's value: an object or list as nodes, anything else as the string it is.</summary>
        public static JsonNode Read(string text) =>
            text.StartsWith("{") || text.StartsWith("[") ? new Jsv(text).Value() : JsonValue.Create(text);

        JsonNode Value()
        {
            if (_at < _text.Length && _text[_at] == '{')
            {
                var item = new JsonObject();
                for (_at++; _at < _text.Length && _text[_at] != '}'; Skip(','))
                {
                    string name = Scalar(':');
                    _at++;
                    item[name] = Value();
                }
                _at++;
                return item;
            }

            if (_at < _text.Length && _text[_at] == '[')
            {
                var list = new JsonArray();
                for (_at++; _at < _text.Length && _text[_at] != ']'; Skip(','))
                    list.Add(Value());
                _at++;
                return list;
            }

            return JsonValue.Create(Scalar(',', '}', ']'));
        }

        void Skip(char separator)
        {
            if (_at < _text.Length && _text[_at] == separator)
                _at++;
        }

        /// <summary>A bare value up to a stop character, or a quoted one ("" stands for one quote).</summary>
        string Scalar(params char[] stops)
        {
            var value = new StringBuilder();
            if (_at < _text.Length && _text[_at] == '"')
            {
                for (_at++; _at < _text.Length; _at++)
                {
                    if (_text[_at] == '"' && (++_at >= _text.Length || _text[_at] != '"'))
                        break;
                    value.Append(_text[_at]);
                }
                return value.ToString();
            }

            while (_at < _text.Length && System.Array.IndexOf(stops, _text[_at]) < 0)
                value.Append(_text[_at++]);
            return value.ToString();
        }
    }
}
