using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The settings were opened for editing (handlers show or hide settings from their values).</summary>
public class SettingsInitialisedEventArgs : EventArgs
{
    public SettingsInitialisedEventArgs(IContext context, ISettings action_settings)
    {
        Context = context;
        ActionSettings = action_settings;
    }

    public IContext Context { get; }

    public ISettings ActionSettings { get; }
}
