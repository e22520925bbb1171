/*
 * Gives plugins an owner window handle, a flag to suppress dialogs and a settable list of user
 * error messages. It also offers placeholder replacement and reads and writes of global and local
 * ad hoc settings, each flagged as encrypted or as a path value.
 */
using PriraTor.Primitives;
using System.Collections.Generic;

namespace PriraTor.Integrations.Plugins;

public interface IPluginContext
{
    nint OwnerHwnd { get; }
    bool SuppressDialogs { get; }
    List<string> UserErrorMessages { get; set; }

    string ReplacePlaceholders(string input_text, bool include_secure_placeholders);
    string GetGlobalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path);
    void SetGlobalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path);
    string GetLocalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path);
    void SetLocalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path);
}
