/*
 * Wraps a COM dataset object that holds IDASRecord items: records are created, found by ID, added,
 * attached or removed. The set is loaded from XML text or an XMLTree and saved back as a BSTR.
 * Several members are flagged hidden and restricted, which keeps them out of type-library browsers
 * and scripting callers.
 */
namespace LUILib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// FAggregatable lets another COM object aggregate this one as well as create it. DispId -4 on
    /// GetEnumerator is the COM new-enum slot, and the custom marshaler turns the returned
    /// IEnumVARIANT into an IEnumerator, which lets foreach walk the dataset.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("3E2FFFB4-D07E-4363-98CC-48035C0C2ABD"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable), ComImport]
    public class DASDatasetClass : IDASDataset, DASDataset, IEnumerable
    {
        // Methods
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(2)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(10)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [Optional, In, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();
        [DispId(15)]
        public virtual extern void Remove([In] int lItem);
        [DispId(0x10)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// Flags and Item are optional, with defaults SaveDefault and 0. PostFormData is an in/out
        /// VARIANT, so the caller's object may come back changed.
        /// </summary>
        [DispId(0x11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([Optional, In, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [DefaultParameterValue(0), In, Optional] int Item, [Out, In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        /// <summary>
        /// Flags is passed by ref in both directions, and ppPostFormData carries an interface
        /// pointer in and out.
        /// </summary>
        [DispId(0x12), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [MarshalAs(UnmanagedType.BStr), In] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Every argument has a default, so Update() alone sends an empty Command with SaveDefault,
        /// Item 0, Sync -1 and an empty PreQuery.
        /// </summary>
        [DispId(0x13)]
        public virtual extern void Update([MarshalAs(UnmanagedType.BStr), In] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [MarshalAs(UnmanagedType.BStr), In] string PreQuery = "");
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(20)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [DispId(0x16)]
        public virtual extern void Refresh([In] int Sync = -1);
        /// <summary>
        /// pRec is in/out, so after the call the caller's variable holds whatever IDASRecord the
        /// callee returns.
        /// </summary>
        [DispId(0x17)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [DispId(0x18)]
        public virtual extern void Reset();
        /// <summary>
        /// nChildren and nRefs are unsigned 32-bit counts, and RemoveChildRef takes the same pair.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(0x19)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(0x1a), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(0x1b), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [DispId(0x1c), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(0x1d)]
        public virtual extern void GetRef();
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        [DispId(0x1f)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// lastRecord is in/out: its value goes in and the callee's value comes back.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(0x22)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [Out, In] ref int lastRecord);
    }
}
