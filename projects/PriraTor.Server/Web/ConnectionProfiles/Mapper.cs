/*
 * Translates connection profile configuration into API contract objects: full profiles with
 * settings, summaries without them, references, connection types and per-setting editor models.
 * The full and summary maps call the reference and type overloads, so a missing alias becomes null
 * and an unknown type throws. Each setting picks its DTO subclass from its editor kind.
 * ClearPasswordValues is a separate step that blanks passwords on an already built DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Web.ConnectionProfiles;

internal static class Mapper
{
	/// <summary>
	/// The target name comes from the caller, not the profile. Settings keep their list order, and
	/// each is mapped by the ConnectionSetting overload.
	/// </summary>
	public static ConnectionProfileDto Map(ConnectionProfileConfiguration connection_profile, string target_name, IList<ConnectionSetting> settings)
	{
		return new()
		{
			Uid = connection_profile.Meta.Uid,
			Name = connection_profile.Name,
			Type = Map(connection_profile.Type),
			AliasOf = Map(connection_profile.AliasOf),
			TargetId = connection_profile.TargetId,
			TargetName = target_name,
			Settings = settings.Select(Map).ToArray()
		};
	}

	public static ConnectionProfileReferenceDto? Map(NamedObjectReference<ConnectionProfileConfiguration>? connection_profile_reference)
	{
		// Both a null reference and one flagged IsEmpty give null, so AliasOf stays unset for a
		// profile that aliases nothing.
		if (connection_profile_reference == null || connection_profile_reference.IsEmpty)
			return null;

		return new()
		{
			Name = connection_profile_reference.Name,
			Uid = connection_profile_reference.Uid
		};
	}

	/// <summary>
	/// Works in place: every PasswordSetting gets a null Value, other setting kinds are untouched,
	/// and a null Settings array is skipped.
	/// </summary>
	public static void ClearPasswordValues(ConnectionProfileDto connection_profile)
	{
		if (connection_profile.Settings != null)
		{
			foreach (SettingBase setting in connection_profile.Settings)
			{
				if (setting is PasswordSetting password_setting)
				{
					password_setting.Value = null;
				}
			}
		}
	}

	/// <summary>
	/// Same fields as the full map, without Settings.
	/// </summary>
	public static ConnectionProfileSummaryDto Map(ConnectionProfileConfiguration connection_profile, string target_name)
	{
		return new()
		{
			Uid = connection_profile.Meta.Uid,
			Name = connection_profile.Name,
			Type = Map(connection_profile.Type),
			AliasOf = Map(connection_profile.AliasOf),
			TargetId = connection_profile.TargetId,
			TargetName = target_name
		};
	}

	/// <summary>
	/// Each of the four configuration types maps to the contract type of the same name. Any other
	/// value, such as an undefined enum number, throws ArgumentException.
	/// </summary>
	public static PriraTor.Server.Api.Contracts.Models.ConnectionTypes Map(PriraTor.Configuration.Models.ConnectionTypes connection_type)
	{
		switch (connection_type)
		{
			case PriraTor.Configuration.Models.ConnectionTypes.Source:
				return PriraTor.Server.Api.Contracts.Models.ConnectionTypes.Source;

			case PriraTor.Configuration.Models.ConnectionTypes.Destination:
				return PriraTor.Server.Api.Contracts.Models.ConnectionTypes.Destination;

			case PriraTor.Configuration.Models.ConnectionTypes.ExceptionDestination:
				return PriraTor.Server.Api.Contracts.Models.ConnectionTypes.ExceptionDestination;

			case PriraTor.Configuration.Models.ConnectionTypes.Infrastructure:
				return PriraTor.Server.Api.Contracts.Models.ConnectionTypes.Infrastructure;

			default:
				throw new ArgumentException($"Connection type {connection_type} is not supported");
		}
	}

	/// <summary>
	/// Every branch copies Id, DisplayName as Name, Tooltip, Enabled, Visible and ValidationError;
	/// only the subclass and its value part differ.
	/// </summary>
	public static SettingBase Map(ConnectionSetting connection_setting)
	{
		switch (connection_setting.SettingEditor)
		{
			// Checked is true when Value equals CheckedValue ignoring case under the current
			// culture, so "TRUE" against "true" is checked.
			case SettingEditors.CheckBox:
				return new CheckBoxSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					Checked = string.Equals(connection_setting.Value, connection_setting.CheckedValue, StringComparison.CurrentCultureIgnoreCase)
				};

			// The lookup values are copied into an array as the list items, next to the current
			// Value.
			case SettingEditors.ComboBox:
				return new ComboBoxSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Value = connection_setting.Value,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					ListItems = connection_setting.LookupValues.ToArray()
				};

			// The stored password is copied as is; only a later ClearPasswordValues call blanks
			// it.
			case SettingEditors.Password:
				return new PasswordSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					Value = connection_setting.Value
				};

			case SettingEditors.TextBox:
				return new TextBoxSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					Value = connection_setting.Value
				};

			case SettingEditors.TextWithBrowseButton:
				return new TextBoxWithBrowseButtonSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					Value = connection_setting.Value
				};

			// Any other editor kind falls back to a plain TextBoxSetting with the raw value, so
			// this method does not throw on an unlisted editor.
			default:
				return new TextBoxSetting
				{
					Id = connection_setting.Id,
					Name = connection_setting.DisplayName,
					Tooltip = connection_setting.Tooltip,
					Enabled = connection_setting.Enabled,
					Visible = connection_setting.Visible,
					ValidationError = connection_setting.ValidationError,
					Value = connection_setting.Value
				};
		}
	}
}
