/*
 * A password setting; its JSON type is "Password".
 */
namespace PriraTor.Server.Api.Contracts.Models;

public class PasswordSetting : SettingBase
{
    public override string Type => "Password";
    public string Value { get; set; }
}
