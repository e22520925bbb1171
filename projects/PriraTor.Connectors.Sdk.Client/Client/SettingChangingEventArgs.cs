using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A setting is about to take NewValue (the handler may change it, or Cancel to keep PreviousValue).</summary>
public class SettingChangingEventArgs : EventArgs
{
    public SettingChangingEventArgs(IContext context, ISettings connection_settings, ISettings action_settings, ISetting current_setting, string new_value)
    {
        Context = context;
        ConnectionSettings = connection_settings;
        ActionSettings = action_settings;
        CurrentSetting = current_setting;
        PreviousValue = current_setting?.Value;
        NewValue = new_value;
    }

    public IContext Context { get; }

    public ISettings ConnectionSettings { get; }

    public ISettings ActionSettings { get; }

    public ISetting CurrentSetting { get; }

    public string PreviousValue { get; }

    public string NewValue { get; set; }

    public bool Cancel { get; set; }
}
