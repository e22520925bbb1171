/*
 * Holds a settings file in memory as ordered sections of ordered keys. The constructor loads the
 * file if it exists, every read and write works on the in-memory copy, and nothing reaches disk
 * until Save rewrites the whole file. Typed reads convert the stored text through FromText and
 * fall back to the caller's default on a conversion error. The SaveChanged methods convert both
 * default and value to text with the same rules as SaveSetting, and they remove a key rather than
 * store a value equal to its default.
 */
using System.ComponentModel;
using System.Globalization;
using System.Text;
using PriraTor.Configuration.Models;

namespace PriraTor.Configuration;

/// <summary>
/// An INI settings file: "[Section]" lines followed by "Key=Value" lines. Section and key names
/// match without regard to case. Lists are stored as "[a][b]", multi-line text with \r and \n
/// escapes, numbers in the invariant culture and enums as their numbers.
/// </summary>
public class ConfigFile : IConfigFile
{
    /// <summary>
    /// Sections are kept in file order. GetSection reuses a matching section before adding one, so
    /// each name appears once.
    /// </summary>
    private readonly List<Section> _sections = new();

    public ConfigFile(string file_path)
    {
        FilePath = file_path;
        // A missing file starts empty, and Save then creates it.
        if (File.Exists(file_path))
        {
            Load(File.ReadAllLines(file_path));
        }
    }

    public string FilePath { get; }

    public CultureInfo CultureInfo => CultureInfo.InvariantCulture;

    public void Save()
    {
        var text = new StringBuilder();
        // Sections with no keys are skipped, so a section emptied by RemoveSetting vanishes on
        // Save. Comment lines are not kept by Load, so Save drops them. The file is written as
        // UTF-8 without a byte-order mark, with CRLF line ends.
        foreach (var section in _sections.Where(s => s.Keys.Count > 0))
        {
            text.Append('[').Append(section.Name).Append("]\r\n");
            foreach (var key in section.Keys)
            {
                text.Append(key).Append('=').Append(section.Values[key]).Append("\r\n");
            }
            text.Append("\r\n");
        }
        File.WriteAllText(FilePath, text.ToString(), new UTF8Encoding(false));
    }

    private void Load(IEnumerable<string> lines)
    {
        Section section = null;
        foreach (var raw_line in lines)
        {
            // Only leading space is trimmed, so a value keeps its trailing spaces. Lines starting
            // with ';' or '#' are comments.
            var line = raw_line.TrimStart();
            if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                continue;

            // "[ Main ]" names section Main. A repeated header with the same name, in any case,
            // adds to the one existing section.
            if (line[0] == '[' && line.TrimEnd().EndsWith("]"))
            {
                var name = line.TrimEnd();
                section = GetSection(name.Substring(1, name.Length - 2).Trim(), true);
                continue;
            }

            var equals = line.IndexOf('=');
            // Key lines before any header, lines without '=', and lines starting with '=' are
            // skipped. The value is everything after the first '=', so "a=b=c" gives key a and
            // value "b=c". A later duplicate key overwrites the earlier one.
            if (section == null || equals <= 0)
                continue;

            section.Set(line.Substring(0, equals).Trim(), line.Substring(equals + 1));
        }
    }

    private Section GetSection(string section_name, bool create)
    {
        var section = _sections.FirstOrDefault(s => string.Equals(s.Name, section_name, StringComparison.OrdinalIgnoreCase));
        if (section == null && create)
        {
            section = new Section(section_name);
            _sections.Add(section);
        }
        return section;
    }

    public bool SectionExists(string section_name) => GetSection(section_name, false) != null;

    public bool SettingExists(string section_name, string key_name) => TryGetStringSetting(section_name, key_name, out _);

    public bool TryGetStringSetting(string section_name, string key_name, out string value)
    {
        value = null;
        // Reads never create a section. A missing section or key returns false and leaves value
        // null.
        return GetSection(section_name, false)?.Values.TryGetValue(key_name, out value) == true;
    }

    public T GetSetting<T>(string section_name, string key_name, T default_value)
    {
        if (!TryGetStringSetting(section_name, key_name, out var text))
            return default_value;

        // Only the listed conversion errors fall back to the default. For example, "abc" read as
        // an int returns default_value.
        try
        {
            return (T)FromText(text, typeof(T));
        }
        catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException || ex is OverflowException || ex is InvalidCastException)
        {
            return default_value;
        }
    }

    public List<string> GetSetting(string section_name, string key_name, IList<string> default_value)
    {
        // A missing key gives a new copy of the default list, or null when the default is null.
        return TryGetStringSetting(section_name, key_name, out var text) ? ParseList(text) : default_value?.ToList();
    }

    public string GetMultiLineSetting(string section_name, string key_name, string default_value)
    {
        return TryGetStringSetting(section_name, key_name, out var text) ? UnescapeLines(text) : default_value;
    }

    public void SaveSetting<T>(string section_name, string key_name, T value)
    {
        GetSection(section_name, true).Set(key_name, ToText(value));
    }

    public bool SaveChangedSetting<T>(string section_name, string key_name, T default_value, T value)
    {
        return SaveChanged(section_name, key_name, ToText(default_value), ToText(value));
    }

    public void SaveChangedSetting(string section_name, string key_name, IList<string> default_value, IList<string> value)
    {
        SaveChanged(section_name, key_name, ToText(default_value), ToText(value));
    }

    public void SaveChangedMultiLineSetting(string section_name, string key_name, string default_value, string value)
    {
        SaveChanged(section_name, key_name, EscapeLines(default_value), EscapeLines(value));
    }

    private bool SaveChanged(string section_name, string key_name, string default_text, string text)
    {
        // The texts are compared ordinally, case included. A value whose text equals its default's
        // is removed, and the method returns true only when it stored the value.
        if (string.Equals(default_text, text))
        {
            RemoveSetting(section_name, key_name);
            return false;
        }
        GetSection(section_name, true).Set(key_name, text);
        return true;
    }

    public bool RemoveSetting(string section_name, string key_name)
    {
        return GetSection(section_name, false)?.Remove(key_name) == true;
    }

    public bool DeleteSection(string section_name)
    {
        return _sections.RemoveAll(s => string.Equals(s.Name, section_name, StringComparison.OrdinalIgnoreCase)) > 0;
    }

    private static string ToText(object value)
    {
        switch (value)
        {
            case null:
                return string.Empty;
            case string text:
                return text;
            case bool flag:
                return flag ? "True" : "False";
            case Enum enum_value:
                // Enums are stored as numbers, for example AnnotationBackStyles.Raised as "1".
                return Convert.ToInt64(enum_value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            case IEnumerable<string> list:
                // Each item is bracketed with ']' doubled, so items "a" and "x]y" give
                // "[a][x]]y]".
                return string.Concat(list.Select(item => "[" + (item ?? string.Empty).Replace("]", "]]") + "]"));
            case IFormattable formattable:
                // The invariant culture keeps 1.5 as "1.5" whatever the user's locale.
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            default:
                return TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }
    }

    private static object FromText(string text, Type type)
    {
        // Nullable types convert as their underlying type, and empty text for a nullable gives
        // null.
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (target == typeof(string))
            return text;
        if (target != type && string.IsNullOrEmpty(text))
            return null;
        // Any type a List<string> can be assigned to, such as IList<string>, is read as a bracket
        // list.
        if (target.IsAssignableFrom(typeof(List<string>)))
            return ParseList(text);
        if (target == typeof(bool))
            return ParseBool(text);
        // A stored number or a member name in any case is accepted. A number with no matching
        // member still converts.
        if (target.IsEnum)
            return long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number)
                ? Enum.ToObject(target, number)
                : Enum.Parse(target, text, true);
        return TypeDescriptor.GetConverter(target).ConvertFromInvariantString(text.Trim());
    }

    private static bool ParseBool(string text)
    {
        switch (text.Trim().ToLowerInvariant())
        {
            // Any case is accepted, surrounding spaces are ignored, and empty text reads as false.
            case "true": case "1": case "yes": case "-1": return true;
            case "false": case "0": case "no": case "": return false;
            default: throw new FormatException($"'{text}' is not a boolean");
        }
    }

    /// <summary>"[a][b]" gives a and b (a "]]" inside an item is one ']'); text with no brackets is one item.</summary>
    private static List<string> ParseList(string text)
    {
        var items = new List<string>();
        // Empty text gives an empty list. Text not starting with '[' is a single item, so "abc"
        // reads as ["abc"].
        if (string.IsNullOrEmpty(text))
            return items;
        if (text[0] != '[')
        {
            items.Add(text);
            return items;
        }

        var item = new StringBuilder();
        var in_item = false;
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (!in_item)
            {
                // Characters outside brackets are skipped. An item with no closing ']' before the
                // end is dropped, so "[a]x[b" gives only "a".
                in_item = c == '[';
                continue;
            }
            if (c == ']' && i + 1 < text.Length && text[i + 1] == ']')
            {
                item.Append(']');
                i++;
            }
            else if (c == ']')
            {
                items.Add(item.ToString());
                item.Clear();
                in_item = false;
            }
            else
            {
                item.Append(c);
            }
        }
        return items;
    }

    private static string EscapeLines(string value)
    {
        // Backslashes are doubled first, so a literal backslash followed by n is not read back as
        // a line break. Null is stored as empty text.
        return (value ?? string.Empty).Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
    }

    private static string UnescapeLines(string text)
    {
        var result = new StringBuilder();
        for (var i = 0; i < text.Length; i++)
        {
            if (text[i] == '\\' && i + 1 < text.Length)
            {
                var c = text[++i];
                // A backslash before any other character yields that character, so "\\" gives one
                // backslash. A lone trailing backslash is kept.
                result.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
            }
            else
            {
                result.Append(text[i]);
            }
        }
        return result.ToString();
    }

    private sealed class Section
    {
        public Section(string name) { Name = name; }

        public string Name { get; }

        public List<string> Keys { get; } = new();

        public Dictionary<string, string> Values { get; } = new(StringComparer.OrdinalIgnoreCase);

        public void Set(string key, string value)
        {
            // Re-setting a key in any case updates its value in place. It keeps the first spelling
            // and position, which is what Save writes.
            if (!Values.ContainsKey(key))
                Keys.Add(key);
            Values[key] = value;
        }

        public bool Remove(string key)
        {
            if (!Values.Remove(key))
                return false;
            // Keys is matched without regard to case, as the dictionary is.
            Keys.RemoveAll(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
            return true;
        }
    }
}
