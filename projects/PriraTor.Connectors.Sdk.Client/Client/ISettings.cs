using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The settings a connector or action defines, and their values.</summary>
public interface ISettings : ISettingCollectionBase<ISetting>
{
    ISetting ItemByName(string setting_id);

    /// <summary>Adds a text setting; placeholder, tooltip_title, tooltip_message and visibility_control keep the meaning their callers give them.</summary>
    ISetting AddTextSetting(string setting_id, string display_name, string description = "", ConnectorTextBoxValidations validations = ConnectorTextBoxValidations.None, string default_value = "", string category = "", string associated_function = "", string placeholder = "", string tooltip_title = "", string tooltip_message = "", string visibility_control = "");

    ISetting AddPasswordSetting(string setting_id, string display_name, string description = "", string default_value = "", string category = "", string associated_function = "", string placeholder = "", string tooltip_title = "", string tooltip_message = "");

    ISetting AddCheckBoxSetting(string setting_id, string display_name, string description = "", string checked_value = "true", string unchecked_value = "false", bool default_value = false, string category = "", string associated_function = "", string visibility_control = "");

    ISetting AddListSetting(string setting_id, string display_name, string description = "", ConnectorEditModes edit_mode = ConnectorEditModes.Editable, string default_value = "", IEnumerable<string> options = null, string category = "", string associated_function = "");

    ISetting AddBrowseSetting(string setting_id, string display_name, string description = "", ConnectorBrowseButtons buttons = ConnectorBrowseButtons.Browse, ConnectorEditModes edit_mode = ConnectorEditModes.Editable, string default_value = "", string category = "", string associated_function = "");

    /// <summary>Raised when the user presses a setting's browse button.</summary>
    event EventHandler<SettingBrowsingEventArgs> SettingBrowsing;

    /// <summary>Raised before a new value is stored.</summary>
    event EventHandler<SettingChangingEventArgs> SettingChanging;

    /// <summary>Raised when the settings are opened for editing.</summary>
    event EventHandler<SettingsInitialisedEventArgs> InitialisedForEdit;
}
