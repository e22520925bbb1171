/*
 * A sequential ANSI struct whose layout must match what ObjInitialiseSession fills in: four object
 * ids, each stored inline in a fixed buffer.
 */
using System.Runtime.InteropServices;

namespace ObjectivePlugin.Objective.Cpp
{
    /// <summary>
    /// The session's object ids that ObjInitialiseSession writes back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ObjInitialiseSessionOut
    {
        /// <summary>
        /// ByValTStr with SizeConst 33 reserves 33 inline chars, including the terminator, so each
        /// id holds at most 32 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string id_home_folder;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string id_root_folder;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string id_root_group;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string id_user_object;
    }
}
