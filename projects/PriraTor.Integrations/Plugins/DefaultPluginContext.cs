/*
 * Minimal plugin context shared as one static instance. It reports no owner window and allows
 * dialogs, and every other member throws NotSupportedException. It can only be handed to code that
 * reads just OwnerHwnd and SuppressDialogs.
 */
using PriraTor.Interfaces;
using System;
using System.Collections.Generic;

namespace PriraTor.Integrations.Plugins
{
    public class DefaultPluginContext : IPluginContext
    {
        public static DefaultPluginContext Instance { get; } = new DefaultPluginContext();

        public nint OwnerHwnd => IntPtr.Zero;

        public bool SuppressDialogs => false;

        /// <summary>
        /// Both reading and assigning this list throw, so callers cannot collect error messages
        /// through this context.
        /// </summary>
        public List<string> UserErrorMessages { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public string ReplacePlaceholders(string input_text, bool include_secure_placeholders)
        {
            throw new NotSupportedException();
        }

        public string GetGlobalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path)
        {
            throw new NotSupportedException();
        }

        public void SetGlobalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path)
        {
            throw new NotSupportedException();
        }

        public string GetLocalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path)
        {
            throw new NotSupportedException();
        }

        public void SetLocalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path)
        {
            throw new NotSupportedException();
        }
    }
}
