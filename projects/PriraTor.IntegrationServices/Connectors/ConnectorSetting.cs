/*
 * Holds one connector setting: its editor kind, its text validation rule, the allowed list values
 * and the checkbox on and off strings, and it checks the current Value against those rules.
 * Validate switches on SettingEditor and calls one of three private checks. Each check throws a
 * plain Exception naming the setting Id when the value is not accepted. Checked is a view over
 * Value: reading it compares Value with CheckedValue, and writing it replaces Value with
 * CheckedValue or UncheckedValue.
 */
using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.IntegrationServices.Connectors;

internal sealed class ConnectorSetting : ISetting
{
    public required string Id
    {
        get;init;
    }

    public required string DisplayName
    {
        get; set;
    }

    public required string Tooltip
    {
        get;set;
    }

    public required SettingEditors SettingEditor
    {
        get;init;
    }

    public required TextBoxValidations TextBoxValidation
    {
        get;set;
    }

    public IEnumerable<string> LookupValues
    {
        get;set;
    } = [];

    public string CheckedValue
    {
        get;set;
    } = string.Empty;

    public string UncheckedValue
    {
        get;set;
    } = string.Empty;

    public string Value
    {
        get;set;
    } = string.Empty;

    public string DefaultValue
    {
        get;set;
    } = string.Empty;

    public Boolean Checked
    {
        // The comparison ignores case under the current culture, so with CheckedValue "Yes" a
        // Value of "yes" reads as checked, and any value other than CheckedValue reads as false.
        get => string.Equals(Value,CheckedValue,StringComparison.CurrentCultureIgnoreCase); 
        set { Value = value ? CheckedValue : UncheckedValue; }
    }

    /// <summary>
    /// Validate the setting value
    /// </summary>
    public void Validate()
    {
        switch(SettingEditor)
        {
            case SettingEditors.TextBox:
                ValidateTextBoxValue();
                break;

            case SettingEditors.ComboBox:
                ValidateComboBoxValue();
                break;

            case SettingEditors.CheckBox:
                ValidateCheckBoxValue();
                break;

            // Other editors, such as a password box, pass without any check.
            default:
                break;
        }
    }

    private void ValidateCheckBoxValue()
    {
        // This uses ordinal, case-sensitive equality, so with CheckedValue "Yes" and
        // UncheckedValue "No" only exactly "Yes" or "No" passes.
        if (!string.Equals(Value, CheckedValue) && !string.Equals(Value, UncheckedValue))
        {
            throw new Exception("Setting '"+Id+"' value does not match the allowed checkbox values");
        }
    }

    private void ValidateComboBoxValue()
    {
        // A null or empty list means any value is allowed.
        if (LookupValues == null || LookupValues.Count() == 0)
        {
            return;
        }

        // The match ignores case under the current culture, so "red" passes against a list that
        // contains "Red".
        if (!LookupValues.Any(item => string.Equals(item, Value, StringComparison.CurrentCultureIgnoreCase)))
        {
            throw new Exception("Setting '" + Id + "' value does not match any of the available list values");
        }
    }

    private void ValidateTextBoxValue()
    {
        switch(TextBoxValidation)
        {
            case TextBoxValidations.Integer:
                if (!long.TryParse(Value,out long value1))
                {
                    throw new Exception("Setting '" + Id + "' value is not formatted correctly. Expected integer.");
                }
                break;

            case TextBoxValidations.PositiveInteger:
                // Zero passes because only values below 0 are rejected. "-1" fails, and so does a
                // null or non-numeric Value, because TryParse returns false for it.
                if (!long.TryParse(Value, out long value2) || value2 < 0)
                {
                    throw new Exception("Setting '" + Id + "' value is not formatted correctly. Expected positive integer.");
                }
                break;

            case TextBoxValidations.Decimal:
                if (!decimal.TryParse(Value, out decimal value3))
                {
                    throw new Exception("Setting '" + Id + "' value is not formatted correctly. Expected decimal.");
                }
                break;

            case TextBoxValidations.PositiveDecimal:
                if (!decimal.TryParse(Value, out decimal value4) || value4 < 0)
                {
                    throw new Exception("Setting '" + Id + "' value is not formatted correctly. Expected positive decimal.");
                }
                break;

            default:
                break;
        }
    }
}
