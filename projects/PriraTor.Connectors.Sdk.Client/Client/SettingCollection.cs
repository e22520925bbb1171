/*
 * Keeps the defined settings in a list in the order they were first defined, found by id ignoring
 * case, and sends value changes through events. Each Add*Setting method builds a DefinedSetting of
 * one kind and passes it to Add, which fills in the category and associated function, then appends
 * the setting or puts it in the place of an earlier one with the same id. Browse raises
 * SettingBrowsing and passes the chosen value to Change. Change raises SettingChanging and writes
 * the value only when no handler cancels. OnSettingBrowsing, OnSettingChanging and
 * InitialiseForEdit only raise their event and store no value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>
/// The settings collection the host hands to SettingDefinitions and to the actions: it keeps the defined
/// settings in order (ids ignore case) with their values and raises the settings events.
/// </summary>
public class SettingCollection : ISettings
{
    readonly List<DefinedSetting> _settings = new();

    public event EventHandler<SettingBrowsingEventArgs> SettingBrowsing;

    public event EventHandler<SettingChangingEventArgs> SettingChanging;

    public event EventHandler<SettingsInitialisedEventArgs> InitialisedForEdit;

    /// <summary>
    /// A linear search that returns null for an unknown id instead of throwing; Browse and Change
    /// turn that null into a KeyNotFoundException.
    /// </summary>
    public ISetting this[string setting_id] => _settings.FirstOrDefault(s => string.Equals(s.Id, setting_id, StringComparison.OrdinalIgnoreCase));

    public ISetting ItemByName(string setting_id) => this[setting_id];

    public ISetting AddTextSetting(string setting_id, string display_name, string description = "", ConnectorTextBoxValidations validations = ConnectorTextBoxValidations.None, string default_value = "", string category = "", string associated_function = "", string placeholder = "", string tooltip_title = "", string tooltip_message = "", string visibility_control = "")
    {
        return Add(new DefinedSetting(setting_id, display_name, description, SettingKinds.Text, default_value) { Validations = validations }, category, associated_function);
    }

    public ISetting AddPasswordSetting(string setting_id, string display_name, string description = "", string default_value = "", string category = "", string associated_function = "", string placeholder = "", string tooltip_title = "", string tooltip_message = "")
    {
        return Add(new DefinedSetting(setting_id, display_name, description, SettingKinds.Password, default_value), category, associated_function);
    }

    public ISetting AddCheckBoxSetting(string setting_id, string display_name, string description = "", string checked_value = "true", string unchecked_value = "false", bool default_value = false, string category = "", string associated_function = "", string visibility_control = "")
    {
        // The stored value is one of the two strings: with the defaults and default_value true it
        // is "true"; with checked "Y", unchecked "N" and default_value false it is "N".
        var setting = new DefinedSetting(setting_id, display_name, description, SettingKinds.CheckBox, default_value ? checked_value : unchecked_value)
        {
            CheckedValue = checked_value,
            UncheckedValue = unchecked_value,
        };
        return Add(setting, category, associated_function);
    }

    public ISetting AddListSetting(string setting_id, string display_name, string description = "", ConnectorEditModes edit_mode = ConnectorEditModes.Editable, string default_value = "", IEnumerable<string> options = null, string category = "", string associated_function = "")
    {
        // ToList copies the options into a new list, so later changes to the caller's sequence are
        // not seen here; null options give an empty list.
        var setting = new DefinedSetting(setting_id, display_name, description, SettingKinds.List, default_value)
        {
            EditMode = edit_mode,
            Options = options?.ToList() ?? new List<string>(),
        };
        return Add(setting, category, associated_function);
    }

    public ISetting AddBrowseSetting(string setting_id, string display_name, string description = "", ConnectorBrowseButtons buttons = ConnectorBrowseButtons.Browse, ConnectorEditModes edit_mode = ConnectorEditModes.Editable, string default_value = "", string category = "", string associated_function = "")
    {
        var setting = new DefinedSetting(setting_id, display_name, description, SettingKinds.Browse, default_value)
        {
            BrowseButtons = buttons,
            EditMode = edit_mode,
        };
        return Add(setting, category, associated_function);
    }

    /// <summary>Runs the browse handlers of a setting and stores the value they chose; false when cancelled.</summary>
    public bool Browse(IContext context, ISettings connection_settings, string setting_id)
    {
        var setting = this[setting_id] ?? throw new KeyNotFoundException(setting_id);
        // This collection is passed as ActionSettings, and NewValue starts at the current value,
        // so handlers that change nothing leave the value as it was.
        var args = new SettingBrowsingEventArgs(context, connection_settings, this, setting);
        SettingBrowsing?.Invoke(this, args);
        if (args.Cancel)
            return false;
        // The browsed value still goes through SettingChanging, so those handlers can also alter
        // or cancel it; Browse returns Change's result.
        return Change(context, connection_settings, setting_id, args.NewValue);
    }

    /// <summary>Stores a new value after the SettingChanging handlers; false when they cancel.</summary>
    public bool Change(IContext context, ISettings connection_settings, string setting_id, string new_value)
    {
        var setting = this[setting_id] ?? throw new KeyNotFoundException(setting_id);
        var args = new SettingChangingEventArgs(context, connection_settings, this, setting, new_value);
        // Every handler gets the same args in subscription order, so each one sees the NewValue
        // and Cancel that earlier handlers set.
        SettingChanging?.Invoke(this, args);
        if (args.Cancel)
            return false;
        // The value written is NewValue as the handlers left it, which may differ from the
        // new_value passed in.
        setting.Value = args.NewValue;
        return true;
    }

    /// <summary>Raises SettingBrowsing alone (a host relaying the event another process raised).</summary>
    public void OnSettingBrowsing(SettingBrowsingEventArgs args) => SettingBrowsing?.Invoke(this, args);

    /// <summary>Raises SettingChanging alone (a host relaying the event another process raised).</summary>
    public void OnSettingChanging(SettingChangingEventArgs args) => SettingChanging?.Invoke(this, args);

    /// <summary>Raises InitialisedForEdit.</summary>
    public void InitialiseForEdit(IContext context)
    {
        InitialisedForEdit?.Invoke(this, new SettingsInitialisedEventArgs(context, this));
    }

    /// <summary>
    /// Settings are listed in list order; adding a setting while this enumeration runs makes the
    /// List enumerator throw InvalidOperationException.
    /// </summary>
    public IEnumerator<ISetting> GetEnumerator() => _settings.Cast<ISetting>().GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    DefinedSetting Add(DefinedSetting setting, string category, string associated_function)
    {
        // Null category or function becomes an empty string, so readers never get null from these
        // properties.
        setting.Category = category ?? string.Empty;
        setting.AssociatedFunction = associated_function ?? string.Empty;
        // A setting defined again replaces the earlier definition in its place.
        var index = _settings.FindIndex(s => string.Equals(s.Id, setting.Id, StringComparison.OrdinalIgnoreCase));
        // Replacing in place keeps the first definition's position; an ISetting that a caller kept
        // from the earlier definition is no longer in the collection.
        if (index < 0)
            _settings.Add(setting);
        else
            _settings[index] = setting;
        return setting;
    }
}
