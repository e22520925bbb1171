/*
 * Reads and writes INI entries through the Windows profile-string functions in kernel32, using the
 * path held in Filename.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace NorraTo
{
    public class IniFile
    {
        public string Filename = "";

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string Filename)
        {
            this.Filename = Filename;
        }

        public void WriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, Filename);
        }

        public string ReadValue(string Section, string Key, string DefaultValue)
        {
            StringBuilder LResult = new StringBuilder(255);
            // At most 255 characters, terminator included, come back, so longer values are cut
            // short; a missing key returns DefaultValue.
            GetPrivateProfileString(Section, Key, DefaultValue, LResult, 255, Filename);
            return LResult.ToString();
        }
    }
}
