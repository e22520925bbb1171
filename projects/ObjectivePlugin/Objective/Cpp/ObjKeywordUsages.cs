using System;
using System.Runtime.InteropServices;

namespace ObjectivePlugin.Objective.Cpp
{
    /// <summary>
    /// An object's keywords for ObjGetObjectKeywords / ObjSetObjectKeywords: the address of the count and of a
    /// block of ANSI keyword id pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ObjKeywordUsages
    {
        public string id_object;
        public IntPtr num_keywords;
        public IntPtr id_keyword;
    }
}
