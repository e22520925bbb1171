/*
 * A text setting with a browse button; its JSON type is "TextBoxWithBrowseButton".
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class TextBoxWithBrowseButtonSetting : SettingBase
{
    public override string Type => "TextBoxWithBrowseButton";
    public string Value { get; set; }
}
