using System;
using System.Runtime.InteropServices;

namespace ObjectivePlugin.Objective.Cpp
{
    /// <summary>
    /// A validation policy from ObjGetValidationPolicy: its type and a native block of num_values ANSI string
    /// pointers, released by ObjFreeValidationPolicy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ObjGetValidationPolicyOut
    {
        public int type_policy;
        public int num_values;
        public IntPtr valid_values;
    }
}
