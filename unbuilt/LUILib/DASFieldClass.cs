/*
 * Wraps a COM field object, whose extern methods go to the object created from the Guid.
 * DefaultMember makes Value the member that late-bound callers reach by default. Apart from
 * IsToken, the members are hidden, restricted reference-count and cleanup hooks with the same
 * shapes as those on DASDatasetClass.
 */
namespace LUILib
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None), Guid("DEE96A77-617B-47C5-8F65-2DF3C0FAEEA8"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Value"), ComImport]
    public class DASFieldClass : IDASField, DASField
    {
        [DispId(7), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(8), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        /// <summary>
        /// bDoTopLevel is passed as an unsigned 32-bit value rather than a bool.
        /// </summary>
        [DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(11)]
        public virtual extern void GetRef();
        [DispId(12)]
        public virtual extern bool IsToken();
    }
}
