/*
 * A text box setting; its JSON type is "TextBox".
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class TextBoxSetting : SettingBase
{
    public override string Type => "TextBox";
    public string Value { get; set; }
}
