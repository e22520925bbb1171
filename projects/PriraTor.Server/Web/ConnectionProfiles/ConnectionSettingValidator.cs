using System.Globalization;

namespace PriraTor.Server.Web.ConnectionProfiles;

/// <summary>
/// Checks a setting's text against its numeric rule. Every other editor, and every edit mode but
/// FreeFormEntry, passes.
/// </summary>
internal class ConnectionSettingValidator
{
	public (bool IsValid, string? ErrorMessage) Validate(ConnectionSetting setting)
	{
		switch (setting.SettingEditor)
		{
			case SettingEditors.TextBox:
		    case SettingEditors.TextWithBrowseButton:
			    case SettingEditors.ComboBox:
			    // Only settings typed in freely are parsed. Any other mode is accepted
			    // as is.
			    if (setting.EditMode == SettingEditModes.FreeFormEntry)
			    {
				    return ValidateText(setting.Value, setting.TextBoxValidation);
			    }
			    else
			    {
				    return new(true, default);
				}

			    default:
				    return new(true, default);
		}
	}

	private (bool IsValid, string? ErrorMessage) ValidateText(string text, TextBoxValidations validation)
	{
		//don't validate empty. The requirement of this value, if required, is validated when the connection profile is updated.
		if (string.IsNullOrEmpty(text))
		{
			return new(true, default);
		}

		switch (validation)
		{
			case TextBoxValidations.Integer:
				return IsInteger(text) ? new(true, default) : new(false, "A valid integer is required");

			case TextBoxValidations.PositiveInteger:
				return IsPositiveInteger(text) ? new(true, default) : new(false, "A valid positive integer is required");

			case TextBoxValidations.Decimal:
				return IsDecimal(text) ? new(true, default) : new(false, "A valid decimal is required");

			case TextBoxValidations.PositiveDecimal:
				return IsPositiveDecimal(text) ? new(true, default) : new(false, "A valid positive decimal is required");

			default:
				return new(true, default);
		}
	}

	private bool IsInteger(string text)
	{
		// TryParse also fails outside the int range, so "3000000000" is rejected.
		return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _);
	}

	private bool IsPositiveInteger(string text)
	{
		// NumberStyles.None allows no sign, so "-5" and "+5" fail while "0" passes.
		return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out _);
	}

	private bool IsDecimal(string text)
	{
		return decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _);
	}

	private bool IsPositiveDecimal(string text)
	{
		// No sign is allowed, so "-1.5" fails and "0.0" passes. Thousands separators and exponents
		// fail under all four rules.
		return decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _);
	}
}
