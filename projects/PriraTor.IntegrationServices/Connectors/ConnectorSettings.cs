/*
 * Keeps a connector's settings in a dictionary keyed by setting Id that ignores case under the
 * invariant culture, so "Host" and "HOST" name the same setting. Each typed Add helper calls Add,
 * which builds a ConnectorSetting; the helpers only fix the editor kind, the validation rule and
 * the starting value. Adding never throws: any exception, such as a duplicate or null Id, is
 * logged and turned into a false return. Lookups by position or by Id throw when nothing matches.
 */
using PriraTor.Connectors.Sdk.Service;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices.Connectors;

internal class ConnectorSettings : ISettings
{
    private readonly ILogger _logger;
    private readonly Dictionary<string, ISetting> _settings;

    public ConnectorSettings(ILogger logger)
    {
        _logger = logger;
        _settings = new Dictionary<string, ISetting>(StringComparer.InvariantCultureIgnoreCase);
    }

    public bool AddRange(IEnumerable<ISetting> settings)
    {
        try
        {
            // Settings go in one at a time, so when a later one has a duplicate Id, the ones
            // before it stay in the collection and the method still returns false.
            foreach (var setting in settings)
            {
                _settings.Add(setting.Id, setting);
            }
            return true;
        }
        catch(Exception ex)
        {
            _logger.LogError("{ex}",ex);
        }
        return false;
    }

    public bool Add(string id, string display_name, string tooltip, SettingEditors editor, TextBoxValidations textbox_validation, string value, string default_value, IEnumerable<string> lookup_values, string checked_value, string unchecked_value)
    {
        try
        {
            if (string.IsNullOrEmpty(display_name))
            {
                // An empty or null display name falls back to the Id.
                display_name = id;
            }

            // The lookup values are copied into a new list, and a null list becomes empty. The
            // dictionary Add throws on an existing Id, and the catch below reports that as false.
            _settings.Add(id, new ConnectorSetting
            {
                Id = id,
                DisplayName = display_name,
                Tooltip = tooltip,
                SettingEditor = editor,
                TextBoxValidation = textbox_validation,
                Value = value,
                DefaultValue = default_value,
                LookupValues = lookup_values != null ? lookup_values.ToList() : [],
                CheckedValue = checked_value,
                UncheckedValue = unchecked_value
            });

            return true;
        }
        catch(Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }
        return false;
    }

    public bool AddCheckBoxSetting(string id, string display_name, string tooltip, string checked_value, string unchecked_value, bool checked_by_default)
    {
        // The chosen string becomes both the current Value and the DefaultValue. For example,
        // checked_by_default true with "Y" and "N" stores "Y" in both.
        string val = checked_by_default ? checked_value : unchecked_value; 

        return Add(id, display_name, tooltip, SettingEditors.CheckBox, TextBoxValidations.None, val, val, [], checked_value, unchecked_value);
    }

    public bool AddListSetting(string id, string display_name, string tooltip, string default_value, IEnumerable<string> lookup_values)
    {
        return Add(id, display_name, tooltip, SettingEditors.ComboBox, TextBoxValidations.None, default_value, default_value, lookup_values, string.Empty, string.Empty);
    }

    public bool AddPasswordSetting(string id, string display_name, string tooltip, string default_value)
    {
        return Add(id, display_name, tooltip, SettingEditors.PasswordBox, TextBoxValidations.None, default_value, default_value, [], string.Empty, string.Empty);
    }

    public bool AddTextSetting(string id, string display_name, string tooltip, TextBoxValidations textbox_validation, string default_value)
    {
        return Add(id, display_name, tooltip, SettingEditors.TextBox, textbox_validation, default_value, default_value, [], string.Empty, string.Empty);        
    }

    public bool Contains(string id)
    {
        return _settings.ContainsKey(id);
    }

    public int Count
    {
        get => _settings.Count;
    }

    public ISetting this[int index]
    {
        get
        {
            // A negative index is not checked here, but ElementAt also throws
            // ArgumentOutOfRangeException for it.
            if (index < _settings.Count)
            {
                return _settings.ElementAt(index).Value;
            }
            throw new ArgumentOutOfRangeException(nameof(index));
        }
    }

    public ISetting this[string id]
    {
        get
        {
            if (_settings.ContainsKey(id))
            {
                return _settings[id];
            }
            throw new KeyNotFoundException($"Could not find setting with id '{id}'");
        }
    }

    IEnumerator<ISetting> IEnumerable<ISetting>.GetEnumerator()
    {
        // The dictionary's value enumerator is boxed and cast to the interface it already
        // implements.
        return (IEnumerator<ISetting>)_settings.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return (System.Collections.IEnumerator)_settings.Values.GetEnumerator();
    }
}
