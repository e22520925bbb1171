/*
 * Declares three COM classes from a type library so .NET code can create and call them directly: a
 * record with named, typed field access, a dataset of those records that is loaded from and saved
 * to XML, and a document lock. Every method is an extern InternalCall, so each call is forwarded
 * to the registered COM object identified by the class Guid. The marshaling attributes define how
 * each argument crosses the boundary, for example strings as BSTR and objects as VARIANT. All
 * behaviour, including any state or required call order, lives in the COM objects.
 */
namespace LUILib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport, `new DWClassClass()` creates the COM object registered under this
    /// Guid. ClassInterfaceType.None means no class interface is generated, so callers reach the
    /// members through the interfaces this class implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("96325479-06B5-46D9-ACDB-5D28E8FA2D0F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class DWClassClass : IDWClass, DWClass, IDASRecord
    {
        /// <summary>
        /// The custom marshaler wraps the COM enumerator (IEnumVARIANT) as a .NET IEnumerator, so
        /// foreach works over the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName marks this as the setter of an indexed Field property. Index is marshaled as
        /// a VARIANT, so whatever type the caller passes is handed to COM unchanged for it to
        /// interpret.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Field([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// Returns the named field's value as a VARIANT unwrapped to object. The typed getters
        /// below return the same kind of lookup already converted to int, string, bool or DateTime.
        /// </summary>
        [SpecialName][return: MarshalAs(UnmanagedType.Struct)][MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_FieldValueLong([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_FieldValueString([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldValueBool([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The DateTime comes back through COM's DATE representation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern DateTime get_FieldValueDate([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Restricted and hidden in the type library, so browsers and late-bound tools do not offer
        /// this method. The same flags mark the other internal helpers in all three classes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern DASField GetFieldFromDefinition([In, MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void InsertField([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.Interface)] DASField Field);
        [return: MarshalAs(UnmanagedType.Interface)][SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DASField get_DisplayField([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        /// <summary>
        /// Returns the copy through its IDASRecord interface rather than as a DWClassClass.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Copy();
    }

    /// <summary>
    /// Also implements IEnumerable, so the dataset can be used directly in foreach.
    /// </summary>
    [Guid("500BADA8-8F0D-4784-A346-6D1F381F61ED"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class DWClassesClass : IDWClasses, DWClasses, IDASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard id that late-bound and scripting callers use
        /// to obtain the enumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Explicit implementation of IDASDataset.GetEnumerator, which fills that interface's own
        /// slot alongside the public GetEnumerator above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IDASDataset.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        /// <summary>
        /// Looks a record up by an integer ID and returns it as IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, MarshalAs(UnmanagedType.Interface), Optional] IDWDataObject pDWObject);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// Omitted arguments default to SaveFlags.SaveDefault and Item 0. PostFormData is an in/out
        /// VARIANT passed by ref, so the COM side can write a value back into the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [Optional, MarshalAs(UnmanagedType.Struct), In, Out] ref object PostFormData);
        /// <summary>
        /// Both Flags and ppPostFormData are passed by ref in and out, so the COM side can change
        /// the caller's values while saving this level.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)][TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [MarshalAs(UnmanagedType.Interface), In, Out] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Default values are compiled into each call site. Calling Update() with no arguments
        /// sends an empty Command, SaveFlags.SaveDefault, Item 0, Sync -1 and an empty PreQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        /// <summary>
        /// Sync has the same -1 default as in Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int Sync = -1);
        /// <summary>
        /// pRec is passed by ref in/out, so after the call the caller's variable may point to a
        /// different record object than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASDataset Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }

    /// <summary>
    /// Each member carries an explicit DispId (6, 7, 8, 12, 13, 14), and late-bound callers invoke
    /// the lock operations by those ids. The gaps in the numbering are intentional and must be
    /// kept.
    /// </summary>
    [ComImport, Guid("92F2C421-AF68-409A-B94B-73E625A78A3A"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWDocLockClass : IDWDocLock, DWDocLock
    {
        /// <summary>
        /// LockDoc and UnlockDoc report their outcome as a bool returned from the COM object.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LockDoc();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool UnlockDoc();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetObject();
        /// <summary>
        /// Returns nothing, so whatever lock information it gathers is not handed back through this
        /// call.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLockInfo();
        /// <summary>
        /// IsMyLock and IsMyMachine each return a bool computed by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern bool IsMyLock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern bool IsMyMachine();
    }
}
