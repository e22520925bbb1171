/*
 * A sequential ANSI struct whose field order and types must match the native sign-in parameters
 * exactly.
 */
using System.Runtime.InteropServices;

namespace ObjectivePlugin.Objective.Cpp
{
    /// <summary>
    /// Sign-in details passed to objapi.dll's ObjInitialiseSession.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ObjInitialiseSessionParm
    {
        /// <summary>
        /// Each string is marshalled as a pointer to an ANSI copy.
        /// </summary>
        public string name_user;
        public string text_password;
        public string text_server;
        public int id_port;
        public string license_string;
    }
}
