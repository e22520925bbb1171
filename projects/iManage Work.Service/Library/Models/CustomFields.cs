using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.iManageWork.Library.Models;

/// <summary>
/// The numbered custom properties of a profile, which the service sends as fields of their own ("custom1",
/// "custom1_description"...): reads and writes them by number; an absent one reads null, a null one is left out.
/// </summary>
public class CustomFields
{
    private readonly IDictionary<string, JToken> _fields;
    private readonly string _nameFormat;

    public CustomFields(IDictionary<string, JToken> fields, string name_format = "custom{0}")
    {
        _fields = fields;
        _nameFormat = name_format;
    }

    public string this[int number]
    {
        get
        {
            return _fields.TryGetValue(string.Format(_nameFormat, number), out var value) && value.Type != JTokenType.Null ? value.ToString() : null;
        }
        set
        {
            if (value == null)
                _fields.Remove(string.Format(_nameFormat, number));
            else
                _fields[string.Format(_nameFormat, number)] = value;
        }
    }
}
