using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A setting's browse button was pressed: the handler sets NewValue, or Cancel to keep the old value.</summary>
public class SettingBrowsingEventArgs : EventArgs
{
    public SettingBrowsingEventArgs(IContext context, ISettings connection_settings, ISettings action_settings, ISetting current_setting)
    {
        Context = context;
        ConnectionSettings = connection_settings;
        ActionSettings = action_settings;
        CurrentSetting = current_setting;
        NewValue = current_setting?.Value ?? string.Empty;
    }

    public IContext Context { get; }

    public ISettings ConnectionSettings { get; }

    /// <summary>The settings the browsed setting belongs to (the connection settings for a connection setting).</summary>
    public ISettings ActionSettings { get; }

    public ISetting CurrentSetting { get; }

    /// <summary>The current value on entry; the value to store on return.</summary>
    public string NewValue { get; set; }

    public bool Cancel { get; set; }
}
