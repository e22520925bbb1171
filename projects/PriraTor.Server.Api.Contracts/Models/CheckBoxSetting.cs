/*
 * A check box setting; its JSON type is "CheckBox".
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class CheckBoxSetting : SettingBase
{
    public override string Type => "CheckBox";
    public bool Checked { get; set; }
}
