using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;

/// <summary>Carries settings between the caller's ISettings and the wire: definitions one way, state (values) both ways.</summary>
public sealed class ConnectorSettingMapper
{
    /// <summary>Defines each setting in the settings (through its Add*Setting call) and gives it the sent state.</summary>
    public void MapTo(IEnumerable<ConnectorSetting> definitions, ISettings settings)
    {
        foreach (var definition in definitions)
        {
            var setting = definition.Kind switch
            {
                SettingKinds.Password => settings.AddPasswordSetting(definition.Id, definition.DisplayName, definition.Description, definition.DefaultValue, definition.Category, definition.AssociatedFunction),
                SettingKinds.CheckBox => settings.AddCheckBoxSetting(definition.Id, definition.DisplayName, definition.Description, definition.CheckedValue, definition.UncheckedValue,
                    string.Equals(definition.DefaultValue, definition.CheckedValue, StringComparison.OrdinalIgnoreCase), definition.Category, definition.AssociatedFunction),
                SettingKinds.List => settings.AddListSetting(definition.Id, definition.DisplayName, definition.Description, definition.EditMode, definition.DefaultValue, definition.Options, definition.Category, definition.AssociatedFunction),
                SettingKinds.Browse => settings.AddBrowseSetting(definition.Id, definition.DisplayName, definition.Description, definition.BrowseButtons, definition.EditMode, definition.DefaultValue, definition.Category, definition.AssociatedFunction),
                _ => settings.AddTextSetting(definition.Id, definition.DisplayName, definition.Description, definition.Validations, definition.DefaultValue, definition.Category, definition.AssociatedFunction)
            };
            setting.Value = definition.Value;
            setting.Visible = definition.Visible;
            setting.Enabled = definition.Enabled;
        }
    }

    /// <summary>The definition and state of each setting the host's settings collection defined (the host side of MapTo).</summary>
    public List<ConnectorSetting> Map(ISettings settings)
    {
        return settings.OfType<DefinedSetting>().Select(setting => new ConnectorSetting
        {
            Id = setting.Id,
            DisplayName = setting.DisplayName,
            Description = setting.Description,
            Kind = setting.Kind,
            DefaultValue = setting.DefaultValue,
            Validations = setting.Validations,
            EditMode = setting.EditMode,
            BrowseButtons = setting.BrowseButtons,
            Options = setting.Options.ToArray(),
            CheckedValue = setting.CheckedValue,
            UncheckedValue = setting.UncheckedValue,
            Category = setting.Category,
            AssociatedFunction = setting.AssociatedFunction,
            Value = setting.Value,
            Visible = setting.Visible,
            Enabled = setting.Enabled
        }).ToList();
    }

    /// <summary>The state of each setting; null for no settings.</summary>
    public List<ConnectorSettingValue> MapToValue(ISettings settings)
    {
        return settings?.Select(setting => new ConnectorSettingValue
        {
            Id = setting.Id,
            Value = setting.Value,
            Visible = setting.Visible,
            Enabled = setting.Enabled
        }).ToList();
    }

    /// <summary>Gives each setting the sent state; a state for a setting the collection does not define is skipped.</summary>
    public void ApplyState(IEnumerable<ConnectorSettingValue> values, ISettings settings)
    {
        foreach (var value in values)
        {
            var setting = settings[value.Id];
            if (setting == null)
                continue;
            setting.Value = value.Value;
            setting.Visible = value.Visible;
            setting.Enabled = value.Enabled;
        }
    }
}
