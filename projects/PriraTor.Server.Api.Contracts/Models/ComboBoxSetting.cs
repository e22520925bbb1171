/*
 * A combo box setting: the chosen Value and the choices offered in ListItems.
 */
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class ComboBoxSetting : SettingBase
{
    public override string Type => "ComboBox";
    public string Value { get; set; }
    public IList<string> ListItems { get; set; }
}
