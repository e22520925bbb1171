/*
 * Reads and writes typed settings as properties of one JObject that the caller owns, so every save
 * mutates that object directly. Each getter returns the given default when the key is missing or
 * its token cannot be converted, logging any exception instead of throwing. Each SaveChanged
 * method removes the key when the value equals the default, so the object keeps only differing
 * values and a later read yields the default again. Nested models get their own
 * JsonModelReaderWriter over a child JObject.
 */
#nullable enable

using System.Globalization;
using PriraTor.Collections.Extensions;
using PriraTor.Primitives.Extensions;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;

namespace PriraTor.Settings.Serialisers.Json;

public class JsonModelReaderWriter : IJsonModelReaderWriter
{
    private readonly ILogger _logger;
    private readonly JObject _jObject;
    private readonly DEValue _deValue = new DEValue();
    /// <summary>
    /// Whole seconds with a literal Z, so any fraction of a second in an Instant is not written.
    /// </summary>
    private static readonly string UTC_DATETIME_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";

    public JsonModelReaderWriter(ILogger logger, JObject jobject)
    {
        _logger = logger;
        _jObject = jobject;
    }

    public bool SettingExists(string key_name)
    {
        return _jObject.ContainsKey(key_name);
    }

    public string GetSetting(string key_name, string default_value)
    {
        // The stored value wins even when it is an empty string; default_value is used only when
        // the key is missing or unreadable.
        if (!TryGetStringSetting(key_name, out string? value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, string value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, string default_value, string value)
    {
        // Null and empty count as equal, so clearing a setting whose default is empty removes the
        // key instead of storing an empty string.
        if (string.Equals(value, default_value) || (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(default_value)))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    private bool TryGetStringSetting(string key, out string value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                // A JSON null reads as an empty string with success. A token that is not a single
                // value makes the conversion throw, which is logged and reported as missing.
                value = token.Value<string>() ?? string.Empty;
                return true;
            }
        }
        catch(Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = string.Empty;
        return false;
    }

    public string GetMultiLineSetting(string key_name, string default_value)
    {
        if (TryGetListSetting(key_name, out List<string>? value))
        {
            // Multi-line text is held as a JSON array of lines and joined back with "\r\n" when
            // read.
            return string.Join("\r\n", value ?? new List<string>());
        }
        else
        {
            return default_value;
        }
    }

    public void SaveMultiLineSetting(string key_name, string value)
    {
        SaveSetting(key_name, value.SplitLines());
    }

    public void SaveChangedMultiLineSetting(string key_name, string default_value, string value)
    {
        // The whole text is compared ordinally, so a change in line endings alone counts as a
        // change and is saved.
        if (string.Equals(value, default_value))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value.SplitLines());
        }
    }

    public List<string> GetSetting(string key_name, IList<string> default_value)
    {
        if (!TryGetListSetting(key_name, out List<string>? value))
        {
            // Returns a copy of the default, so callers can change the list without altering the
            // one passed in.
            return default_value.ToList();
        }
        return value;
    }

    public void SaveSetting(string key_name, IList<string> value)
    {
        _jObject[key_name] = JArray.FromObject(value);
    }

    public void SaveChangedSetting(string key_name, IList<string> default_values, IList<string> values)
    {
        if (values.IsExactlyEqualToTreatingNullAsEmpty(default_values))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, values);
        }
    }

    private bool TryGetListSetting(string key, out List<string> value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                // Null array elements become empty strings, so the list never contains null.
                value = token.Values<string>()?.Select(v => v ?? string.Empty).ToList() ?? new List<string>();
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = new List<string>();
        return false;
    }

    public Dictionary<string, string> GetSetting(string key_name, IDictionary<string, string> default_value, StringComparer comparer)
    {
        if (!TryGetDictionarySetting(key_name, comparer, out Dictionary<string, string>? value) || value == null)
        {
            // Copies the default into a new dictionary with the requested comparer, so lookups
            // behave the same whichever path produced the result.
            return default_value.ToDictionary(kvp => kvp.Key, kvp => kvp.Value, comparer);
        }
        return value;
    }

    public void SaveSetting(string key_name, IDictionary<string, string> value)
    {
        _jObject[key_name] = JObject.FromObject(value);
    }

    public void SaveChangedSetting(string key_name, IDictionary<string, string> default_values, IDictionary<string, string> values)
    {
        if (values.IsExactlyEqualToTreatingNullAsEmpty(default_values))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, values);
        }
    }

    private bool TryGetDictionarySetting(string key, StringComparer comparer, out Dictionary<string, string>? value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                // issue: https://stackoverflow.com/questions/45431410/newtonsoft-json-net-duplicate-keys-in-dictionary
                if (token is JArray array)
                {
                    value = array.Children<JObject>().ToDictionary(x => x.Properties().First().Name, x => x.Properties().First().Value.ToString(), comparer);
                    return true;
                }
                if (token is JObject obj)
                {
                    // Values that are not strings are turned to text with ToString. Saving always
                    // writes the plain object form, never the array form.
                    value = obj.Properties().ToDictionary(p => p.Name, p => p.Value.ToString(), comparer);
                    return true;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }
        value = null;
        return false;
    }

    public int GetSetting(string key_name, int default_value)
    {
        if (!TryGetIntegerSetting(key_name, out int value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, int value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, int default_value, int key_value)
    {
        if (key_value == default_value)
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, key_value);
        }
    }

    /// <summary>
    /// Internal so JsonModelConverter can read BuildVersion. A token that does not convert to int
    /// throws, is logged and is reported as missing, with value 0.
    /// </summary>
    internal bool TryGetIntegerSetting(string key, out int value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                value = token.Value<int>();
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = 0;
        return false;
    }

    public decimal GetSetting(string key_name, decimal default_value)
    {
        if (!TryGetDecimalSetting(key_name, out decimal value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, decimal value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, decimal default_value, decimal value)
    {
        if (value == default_value)
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    private bool TryGetDecimalSetting(string key, out decimal value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                value = token.Value<decimal>();
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = default(decimal);
        return false;
    }

    public double GetSetting(string key_name, double default_value)
    {
        if (!TryGetDoubleSetting(key_name, out double value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, double value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, double default_value, double value)
    {
        // NaN never equals itself, so a NaN value is always saved even when the default is also
        // NaN.
        if (value == default_value)
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    private bool TryGetDoubleSetting(string key, out double value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                value = token.Value<double>();
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = 0;
        return false;
    }

    public bool GetSetting(string key_name, bool default_value)
    {
        if (!TryGetBooleanSetting(key_name, out bool value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, bool value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, bool default_value, bool value)
    {
        if (value == default_value)
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    private bool TryGetBooleanSetting(string key, out bool value)
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                value = token.Value<bool>();
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = false;
        return false;
    }

    public Guid GetSetting(string key_name, Guid default_value)
    {
        if (!TryGetGuidSetting(key_name, out Guid value)) { return default_value; }
        return value;
    }

    public void SaveSetting(string key_name, Guid value)
    {
        _jObject[key_name] = value;
    }

    public void SaveChangedSetting(string key_name, Guid default_value, Guid value)
    {
        if (value == default_value)
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    private bool TryGetGuidSetting(string key, out Guid value)
    {
        try
        {
            // Guids are read from their string form. Text that does not parse yields default_value
            // without any log entry.
            if (_jObject.TryGetValue(key, out var token) && Guid.TryParse(token.Value<string>(), out value))
            {
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = default(Guid);
        return false;
    }

    public global::NodaTime.Instant GetSetting(string key_name, global::NodaTime.Instant default_value)
    {
        // Tries NodaTime's general Instant pattern first, which matches the text SaveSetting
        // writes, then falls back to DateTimeOffset.TryParse under the current culture. Empty or
        // unparseable text returns default_value.
        if (TryGetStringSetting(key_name, out string? value) && !string.IsNullOrEmpty(value))
        {
            var parse_result = global::NodaTime.Text.InstantPattern.General.Parse(value);
            if (parse_result.Success)
            {
                return parse_result.Value;
            }
            if (DateTimeOffset.TryParse(value, out DateTimeOffset dt))
            {
                // support other messed up formatting, e.g.: "4/01/2023 8:13:11 AM +10:30"
                return global::NodaTime.Instant.FromDateTimeOffset(dt);
            }
        }
        return default_value;
    }

    public void SaveSetting(string key_name, global::NodaTime.Instant value)
    {
        _jObject[key_name] = value.ToString(UTC_DATETIME_FORMAT, CultureInfo.InvariantCulture);
    }

    public void SaveChangedSetting(string key_name, global::NodaTime.Instant default_value, global::NodaTime.Instant value)
    {
        if (value.Equals(default_value))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveSetting(key_name, value);
        }
    }

    public string GetEncryptedSetting(string key_name, string default_value)
    {
        if (!TryGetStringSetting(key_name, out string? value)) { return default_value; }
        // A stored value that fails to decode returns an empty string, not default_value.
        return _deValue.DValue(value);
    }

    public void SaveEncryptedSetting(string key_name, string value)
    {
        _jObject[key_name] = _deValue.EValue(value);
    }

    public void SaveChangedEncryptedSetting(string key_name, string default_value, string value)
    {
        if (string.Equals(value, default_value))
        {
            RemoveSetting(key_name);
        }
        else
        {
            SaveEncryptedSetting(key_name, value);
        }
    }

    public TModel GetSetting<TModel>(string key_name, TModel default_value, IJsonModelSerialiser<TModel> serialiser)
        where TModel : new()
    {
        // A missing key, or a token that is not a JSON object, returns default_value unchanged.
        if (!TryGetModelSetting(key_name, serialiser, out TModel? value) || value == null)
        {
            return default_value;
        }
        return value;
    }

    public void SaveSetting<TModel>(string key_name, TModel value, IJsonModelSerialiser<TModel> serialiser)
    {
        _jObject[key_name] = SerialiseModel(value, serialiser);
    }

    private void SaveSetting(string key_name, JObject value)
    {
        _jObject[key_name] = value;
    }

    private JObject SerialiseModel<TModel>(TModel value, IJsonModelSerialiser<TModel> serialiser)
    {
        var jObject = new JObject();
        // Uses a fresh JObject for each call, so the result can be compared or stored without
        // touching the main object.
        var jmrw = new JsonModelReaderWriter(_logger, jObject);
        serialiser.Serialise(jmrw, value);
        return jObject;
    }

    public void SaveChangedSetting<TModel>(string key_name, TModel default_value, TModel value, IJsonModelSerialiser<TModel> serialiser)
    {
        // ReferenceEquals first to avoid different instance performance (it's very fast) then Value equals
        if (ReferenceEquals(default_value, value))
        {
            // Two nulls are the same reference too, so they also remove the key.
            RemoveSetting(key_name);
        }
        else
        {
            // the model has to implement custom equality as it's being created fresh from the serialiser every time
            var default_jObject = SerialiseModel(default_value, serialiser);
            var jObject = SerialiseModel(value, serialiser);
            // Equality is decided by the serialised form: models whose serialisers write identical
            // JSON count as unchanged, whatever their own Equals does.
            if (JToken.DeepEquals(jObject, default_jObject))
            {
                RemoveSetting(key_name);
            }
            else
            {
                SaveSetting(key_name, jObject);
            }
        }
    }

    private bool TryGetModelSetting<TModel>(string key, IJsonModelSerialiser<TModel> serialiser, out TModel value)
        where TModel : new()
    {
        try
        {
            if (_jObject.TryGetValue(key, out var token))
            {
                if (token is JObject jobject)
                {
                    // The model is built from new TModel(), not from default_value, before the
                    // child object is applied.
                    value = new TModel();
                    var jmrw = new JsonModelReaderWriter(_logger, jobject);
                    serialiser.Deserialise(jmrw, value);
                    return true;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        value = default(TModel);
        return false;
    }

    public void RemoveSetting(string key_name)
    {
        // Removing a key that is not present does nothing.
        _jObject.Remove(key_name);
    }
}
