/*
 * Makes sure a registry value exists with the given data and kind. It writes the value only when
 * the check fails, then reads it back to report the result. Every registry error is swallowed, so
 * false just means the value could not be confirmed.
 */
namespace NorraTo
{
    using Microsoft.Win32;

    public static class RegistryHelpers
    {
        public static bool EnsureDWordValue(RegistryKey Root, string Path, string ValueName, int Value)
        {
            return EnsureValue(Root, Path, ValueName, Value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// The return value comes from a second check rather than from the write. It is true only
        /// if the value really is there afterwards.
        /// </summary>
        public static bool EnsureValue(RegistryKey Root, string Path, string ValueName, object Value, RegistryValueKind ValueKind)
        {
            if (!ValueExists(Root, Path, ValueName, Value, ValueKind))
            {
                try
                {
                    try
                    {
                        // A failure here is ignored, because OpenSubKey below decides whether
                        // writing can go ahead.
                        Root.CreateSubKey(Path);
                    }
                    catch
                    {
                    }
                    RegistryKey key = Root.OpenSubKey(Path, true);
                    if (key != null)
                    {
                        key.SetValue(ValueName, Value, ValueKind);
                    }
                }
                catch
                {
                }
            }
            return ValueExists(Root, Path, ValueName, Value, ValueKind);
        }

        /// <summary>
        /// Compares the data by its ToString text and also requires the same value kind. For
        /// example, a stored DWord of 1 is read back as int 1, "1" equals "1", and the kind
        /// matches, so the result is true. A null Value throws inside the try and gives false.
        /// </summary>
        public static bool ValueExists(RegistryKey Root, string Path, string ValueName, object Value, RegistryValueKind ValueKind)
        {
            try
            {
                RegistryKey key = Root.OpenSubKey(Path, false);
                if (key != null)
                {
                    object obj2 = key.GetValue(ValueName, null);
                    if ((obj2 != null) && (obj2.ToString() == Value.ToString()))
                    {
                        RegistryValueKind valueKind = key.GetValueKind(ValueName);
                        if (valueKind == ValueKind)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
