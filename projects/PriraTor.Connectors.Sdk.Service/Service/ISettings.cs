using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>
/// Settings keyed by id (name) that a connector defines and then reads; the host implements it and
/// fills the values. The Add methods return false when the id is already defined. Parameter names
/// are the ones the connectors pass as named arguments.
/// </summary>
public interface ISettings : IEnumerable<ISetting>
{
    ISetting this[string id] { get; }

    bool Contains(string id);

    bool AddTextSetting(string name, string title, string label, TextBoxValidations validations = TextBoxValidations.None, string defaultValue = "");

    bool AddPasswordSetting(string name, string title, string label, string defaultValue = "");

    bool AddCheckBoxSetting(string name, string title, string label, string checked_value = "true", string unchecked_value = "false", bool checked_state = false);

    bool AddListSetting(string name, string title, string label, string defaultValue, IEnumerable<string> values);
}
