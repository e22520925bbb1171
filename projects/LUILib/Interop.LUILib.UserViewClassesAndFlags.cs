/*
 * Declares managed bindings for COM objects, seven option enumerations and one dual interface.
 * None of the methods has a managed body: each class method is extern with InternalCall, so the
 * runtime forwards the call to the COM object created from the class GUID. A failing HRESULT from
 * that object arrives as an exception. Strings cross as BSTRs, objects as interface pointers, and
 * object parameters marked Struct as VARIANTs. The users and view dataset classes share one member
 * set: data goes in as XML through Load and LoadXMLTree and comes out as strings through Save and
 * SaveXmlLevel. The enumerations hold combinable bits, plain selectors or command numbers.
 */
namespace LUILib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B8BB7340-8ECE-4C1B-82A6-9998E444E294")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class DWUsersClass : IDWUsers, DWUsers, IDASDataset, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member. A foreach over this
        /// object asks the COM side for its IEnumVARIANT, and EnumeratorToEnumVariantMarshaler
        /// wraps it as an IEnumerator whose items arrive typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Versio" +
            "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Explicit implementation, reached only through an IDASDataset reference. It is bound to
        /// the same enumerator marshaler, so that path also yields a plain IEnumerator.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Versio" +
            "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern System.Collections.IEnumerator LUILib.IDASDataset.GetEnumerator();
        
        /// <summary>
        /// The XMLTree goes in as an interface pointer marked In, so no other reference can come
        /// back through this parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree XMLTree);
        
        /// <summary>
        /// Looks up by an int ID and returns the match typed only as IDASRecord, not as any
        /// concrete class.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Find([System.Runtime.InteropServices.InAttribute()] int ID);
        
        /// <summary>
        /// TypeLibFunc 65 combines FRestricted (1) and FHidden (64), so the type library hides
        /// NewLevel from browsers and macro languages, but managed code can still call it. Omitting
        /// pDWObject passes null, which marshals as a null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void NewLevel(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pLevelTree, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        
        /// <summary>
        /// Returns its record as the result. Add, by contrast, passes its record both in and out by
        /// ref.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord New();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int lItem);
        
        /// <summary>
        /// Takes the whole content as one XML string marshaled as a BSTR. LoadXMLTree is the entry
        /// point that takes an XMLTree object instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string XML);
        
        /// <summary>
        /// OptionalAttribute with DefaultParameterValue lets callers omit Flags and Item, which
        /// then arrive as SaveDefault and 0. UnmanagedType.Struct on the object parameter makes
        /// PostFormData an in/out VARIANT: whatever the COM side writes into it is copied back into
        /// the caller's variable.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string Save(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(LUILib.SaveFlags.SaveDefault)] LUILib.SaveFlags Flags, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Item, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PostFormData);
        
        /// <summary>
        /// Hidden and restricted like NewLevel. Flags is ref with In and Out, so the COM side may
        /// change the flags and the caller sees the new value afterwards; ppPostFormData returns an
        /// interface pointer the same way. Unlike Save, nothing here is optional: nIndent is a
        /// 16-bit short and Item must always be given.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string SaveXmlLevel(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref LUILib.SaveFlags Flags, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sNewLine, 
                    [System.Runtime.InteropServices.InAttribute()] short nIndent, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref LUILib.PostFormData ppPostFormData, 
                    [System.Runtime.InteropServices.InAttribute()] int Item);
        
        /// <summary>
        /// Every parameter has a default. A bare Update() therefore sends an empty Command,
        /// SaveDefault, Item 0, Sync -1 and an empty PreQuery. This class has only this one Update,
        /// so such a call binds here without doubt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command = "", 
                    [System.Runtime.InteropServices.InAttribute()] LUILib.SaveFlags Flags = LUILib.SaveFlags.SaveDefault, 
                    [System.Runtime.InteropServices.InAttribute()] int Item = 0, 
                    [System.Runtime.InteropServices.InAttribute()] int Sync = -1, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PreQuery = "");
        
        /// <summary>
        /// Hidden and restricted. Both arguments are input only, and nothing comes back but a
        /// possible exception.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateCheck([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pXML, [System.Runtime.InteropServices.InAttribute()] int Item);
        
        /// <summary>
        /// Sync defaults to -1 when omitted, the same default Update uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([System.Runtime.InteropServices.InAttribute()] int Sync = -1);
        
        /// <summary>
        /// pRec is passed by ref with In and Out, so after the call the caller's variable may hold
        /// a different IDASRecord than the one passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IDASRecord pRec);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Both counts are uint, mapping to COM unsigned 32-bit values, so negative numbers cannot
        /// be passed. Hidden and restricted like NewLevel.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([System.Runtime.InteropServices.InAttribute()] uint nChildren, [System.Runtime.InteropServices.InAttribute()] uint nRefs);
        
        /// <summary>
        /// Takes the same two unsigned counts as AddChildRef, in the same order.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([System.Runtime.InteropServices.InAttribute()] uint nChildren, [System.Runtime.InteropServices.InAttribute()] uint nRefs);
        
        /// <summary>
        /// bDoTopLevel is a uint rather than a bool, so callers pass a number such as 0 or 1, not
        /// true or false.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([System.Runtime.InteropServices.InAttribute()] uint bDoTopLevel);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller gets nothing back except a possible
        /// exception. Hidden and restricted.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();
        
        /// <summary>
        /// Same shape and type-library marking as ReleaseNoDelete.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        
        /// <summary>
        /// The copy comes back typed only as IDASDataset, not as this class.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IDASDataset Copy();
        
        /// <summary>
        /// Passes the record in as an interface pointer, input only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Attach([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDASRecord pVal);
        
        /// <summary>
        /// lastRecord is ref with In and Out: the caller's int goes in, and the COM side's value
        /// comes back in the same variable.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateRecord(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pXML, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lastRecord);
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7DA13B4A-24E2-4A87-B8E3-C97168C00B44")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class DWViewClass : IDWView, DWView, IDASDataset, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same new-enumerator member as the users class. A foreach over a DWViewClass goes through
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Versio" +
            "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// This Update overload, DispId 6, has no Command or Item, and its Flags default is
        /// SaveNoSubLevels where the other overload defaults to SaveDefault. A call whose first
        /// argument is a SaveFlags value binds here, because the other overload starts with a
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update(
                    [System.Runtime.InteropServices.InAttribute()] LUILib.SaveFlags Flags = LUILib.SaveFlags.SaveNoSubLevels, 
                    [System.Runtime.InteropServices.InAttribute()] int Sync = -1, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PreQuery = "");
        
        /// <summary>
        /// The public New returns DWLevel, while the explicit IDASDataset New returns IDASRecord.
        /// Which one runs depends on whether the caller holds the class or an IDASDataset
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern DWLevel New();
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden alone, so this Remove is hidden but not restricted. The
        /// explicit IDASDataset Remove takes the same int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int lItem);
        
        /// <summary>
        /// Reached only through an IDASDataset reference. The public GetEnumerator serves class and
        /// IEnumerable callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Versio" +
            "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern System.Collections.IEnumerator LUILib.IDASDataset.GetEnumerator();
        
        /// <summary>
        /// Same input-only XMLTree parameter as in the users class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree XMLTree);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Find([System.Runtime.InteropServices.InAttribute()] int ID);
        
        /// <summary>
        /// Hidden and restricted. An omitted pDWObject again marshals as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void NewLevel(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pLevelTree, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        
        /// <summary>
        /// The explicit implementation keeps the IDASRecord return the interface signature demands,
        /// while class callers get the DWLevel-returning New.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IDASRecord LUILib.IDASDataset.New();
        
        /// <summary>
        /// Explicit IDASDataset.Remove. Callers holding the class see the public Remove with DispId
        /// 10 instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void LUILib.IDASDataset.Remove([System.Runtime.InteropServices.InAttribute()] int lItem);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string XML);
        
        /// <summary>
        /// Same optional Flags and Item and the same in/out VARIANT PostFormData as the users class
        /// Save.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string Save(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(LUILib.SaveFlags.SaveDefault)] LUILib.SaveFlags Flags, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Item, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object PostFormData);
        
        /// <summary>
        /// Flags and ppPostFormData are again in/out by ref, so check them after the call.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string SaveXmlLevel(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref LUILib.SaveFlags Flags, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sNewLine, 
                    [System.Runtime.InteropServices.InAttribute()] short nIndent, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref LUILib.PostFormData ppPostFormData, 
                    [System.Runtime.InteropServices.InAttribute()] int Item);
        
        /// <summary>
        /// Second Update overload, carrying the full parameter set. Passing a string first, as
        /// Command, selects this overload over the DispId 6 one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command = "", 
                    [System.Runtime.InteropServices.InAttribute()] LUILib.SaveFlags Flags = LUILib.SaveFlags.SaveDefault, 
                    [System.Runtime.InteropServices.InAttribute()] int Item = 0, 
                    [System.Runtime.InteropServices.InAttribute()] int Sync = -1, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PreQuery = "");
        
        /// <summary>
        /// Input-only tree and Item, hidden and restricted.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateCheck([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pXML, [System.Runtime.InteropServices.InAttribute()] int Item);
        
        /// <summary>
        /// Sync again defaults to -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([System.Runtime.InteropServices.InAttribute()] int Sync = -1);
        
        /// <summary>
        /// The record reference may be replaced on return, as in the users class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IDASRecord pRec);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Unsigned counts, hidden and restricted, matching the users class.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([System.Runtime.InteropServices.InAttribute()] uint nChildren, [System.Runtime.InteropServices.InAttribute()] uint nRefs);
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([System.Runtime.InteropServices.InAttribute()] uint nChildren, [System.Runtime.InteropServices.InAttribute()] uint nRefs);
        
        /// <summary>
        /// Same uint flag argument as the users class Cleanup.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([System.Runtime.InteropServices.InAttribute()] uint bDoTopLevel);
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();
        
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        
        /// <summary>
        /// A copy of a view comes back typed as IDASDataset, not as DWViewClass or DWView.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IDASDataset Copy();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Attach([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDASRecord pVal);
        
        /// <summary>
        /// lastRecord round-trips through the same caller variable.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateRecord(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] XMLTree pXML, 
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int lastRecord);
    }

    /// <summary>
    /// Unlike the dataset classes, this COM class implements neither IDASDataset nor IEnumerable,
    /// so it cannot be used in foreach; values are read by Index. Creating it with new starts the
    /// COM class registered under this GUID, and a COMException follows if none is registered.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3E7C8C51-2C9B-4C06-B027-4AEC8EBD7F41")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DWViewListClass : IDWViewList, DWViewList {
        
        /// <summary>
        /// SpecialName marks get_Name as the getter of an indexed property. C# code calls it as a
        /// method taking Index, and the same holds for get_Display, get_IndexNo and get_ViewNo.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Name([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Takes the session as an interface pointer and returns an int from the COM side.
        /// Retrieve2 adds the bAll switch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Retrieve([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] DASSession pSession);
        
        /// <summary>
        /// Returns a BSTR for the entry at Index, alongside get_Name for the same Index.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string get_Display([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// bAll defaults to false. A C# bool in a COM call marshals as a VARIANT_BOOL by default,
        /// so false arrives as 0 and true as -1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Retrieve2(
                    [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] DASSession pSession, 
                    [System.Runtime.InteropServices.InAttribute()] bool bAll = false);
        
        /// <summary>
        /// Returns an int for the entry at Index, where get_Name and get_Display return strings for
        /// that same Index.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_IndexNo([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Another int per Index, read the same way as get_IndexNo.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int get_ViewNo([System.Runtime.InteropServices.InAttribute()] int Index);
    }

    /// <summary>
    /// Wraps a COM collection that can be enumerated, takes DWView objects through Add and removes
    /// entries by an int Item. It has no load, save or update members of its own.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6FB33D93-04AA-47AC-A8C8-DDDFB0FEA767")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DWViewsClass : IDWViews, DWViews, System.Collections.IEnumerable {
        
        /// <summary>
        /// The new-enumerator member again, so foreach works on this collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Versio" +
            "n=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The parameter is the DWView interface, so a DWViewClass instance can be passed, since
        /// that class implements DWView.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] DWView DWView);
        
        /// <summary>
        /// Remove is keyed by an int Item rather than by the DWView that Add received.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int Item);
    }

    /// <summary>
    /// Powers of two that can be combined with |, but no FlagsAttribute is applied, so ToString of
    /// a combination such as 5 prints the number instead of member names. Two groups reuse the low
    /// values: 1 is both DlgLogonNoSessionNew and DlgSelectIndex, and 2 both
    /// DlgLogonNoSessionSelect and DlgSelectDocument, so a value alone cannot tell which was meant.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECD8-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DlgFlags {
        
        /// <summary>
        /// Zero sets no bit, so (flags &amp; DlgDefault) != 0 is never true.
        /// </summary>
        DlgDefault = 0,
        
        DlgLogonNoSessionNew = 1,
        
        DlgLogonNoSessionSelect = 2,
        
        DlgLogonNoUserCheck = 4,
        
        /// <summary>
        /// Value 8 is skipped: the logon options run 1, 2, 4, then 16.
        /// </summary>
        DlgLogonNoNewOnZero = 16,
        
        DlgSelectIndex = 1,
        
        DlgSelectDocument = 2,
        
        /// <summary>
        /// The select options from 256 to 2048 occupy bits 8 to 11, so they never overlap the logon
        /// values 1 to 16.
        /// </summary>
        DlgSelectAutoSearch = 256,
        
        DlgSelectNoViewChange = 512,
        
        DlgSelectNoFilter = 1024,
        
        DlgSelectShowRecent = 2048,
        
        /// <summary>
        /// 65536 is bit 16 and 131072 bit 17. For example, DlgTopMost | DlgSelectIndex is 65537.
        /// </summary>
        DlgTopMost = 65536,
        
        DlgNoCancelException = 131072,
        
        /// <summary>
        /// 268435456 is 0x10000000, bit 28, the same number as DownloadAsync and RendWorking. These
        /// are distinct enum types, so mixing them needs a cast.
        /// </summary>
        DlgDebug = 268435456,
    }

    /// <summary>
    /// Only bits 1, 4 and 16 are defined, leaving 2 and 8 unused; DocsDrilldown | DocsNewSearch is
    /// 17.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECDC-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DocumentsFlags {
        
        DocsDefault = 0,
        
        DocsDrilldown = 1,
        
        DocsNoLimit = 4,
        
        DocsNewSearch = 16,
    }

    /// <summary>
    /// Combinable single bits from 1 to 8192 plus bit 28. DownloadCheckExisting is the one two-bit
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECDB-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DownloadFlags {
        
        DownloadDefault = 0,
        
        DownloadPathContainsName = 1,
        
        DownloadNameIsID = 2,
        
        DownloadNameAppendID = 4,
        
        DownloadGetFullNameOnly = 8,
        
        DownloadOverwrite = 16,
        
        DownloadMoveExisting = 32,
        
        DownloadCopyExisting = 64,
        
        /// <summary>
        /// 96 is 32 | 64, DownloadMoveExisting plus DownloadCopyExisting, so setting it sets both
        /// bits. The test (flags &amp; DownloadCheckExisting) == DownloadCheckExisting holds only
        /// when both are set, while != 0 holds when either is.
        /// </summary>
        DownloadCheckExisting = 96,
        
        /// <summary>
        /// Bit value 128 is unused: the values jump from 64 to 256.
        /// </summary>
        DownloadNoBackup = 256,
        
        DownloadNoValidateUI = 512,
        
        DownloadNoAdiFile = 1024,
        
        DownloadNoDefaultExt = 2048,
        
        DownloadUseUploadStats = 4096,
        
        DownloadSingleBackup = 8192,
        
        /// <summary>
        /// 0x10000000 lies far above the 8192 option, so it combines with every other value here
        /// without overlap.
        /// </summary>
        DownloadAsync = 268435456,
        
        // The names the DAS client (034) uses; this library has no page-file or redirect-tracking flag, so those two add none.
        dasDownloadNone = DownloadDefault,
        
        /// <summary>
        /// Shares the value 16 with DownloadOverwrite, so both names compare equal, and a switch
        /// cannot carry case labels for both.
        /// </summary>
        dasDownloadOverwriteExisting = DownloadOverwrite,
        
        /// <summary>
        /// Equal to zero, so Enum.HasFlag(dasDownloadPageFile) returns true for every value, and
        /// (flags &amp; dasDownloadPageFile) != 0 is always false.
        /// </summary>
        dasDownloadPageFile = DownloadDefault,
        
        /// <summary>
        /// Also zero. All four zero-valued names, counting DownloadDefault and dasDownloadNone,
        /// compare equal.
        /// </summary>
        dasDownloadTrackUrlRedirection = DownloadDefault,
    }

    /// <summary>
    /// Values 0 through 5 form a selector rather than independent bits, and ShortcutDocSetID at 256
    /// is a separate bit ORed on top. For example, 259 &amp; ~ShortcutDocSetID gives 3,
    /// FileDataWorksCache.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECE0-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum FileFlags {
        
        FileDefault = 0,
        
        FileDataWorks = 1,
        
        FileLocal = 2,
        
        /// <summary>
        /// 3 equals FileDataWorks | FileLocal, so a bit test for FileLocal (2) also matches
        /// FileDataWorksCache; compare the whole selector instead.
        /// </summary>
        FileDataWorksCache = 3,
        
        FileIgnore = 4,
        
        /// <summary>
        /// 5 is the bit pattern 4 | 1, so FileTemp would also pass a bit test for FileIgnore or
        /// FileDataWorks.
        /// </summary>
        FileTemp = 5,
        
        ShortcutDocSetID = 256,
    }

    /// <summary>
    /// Numbered commands from 0 to 10, each one value; they are not bits. ORing two gives another
    /// command, for example MonStart | MonStop is 3, MonIsStarted.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECE7-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum FileMonitorCmds {
        
        MonDefault = 0,
        
        MonStart = 1,
        
        MonStop = 2,
        
        MonIsStarted = 3,
        
        MonIgnoreFile = 4,
        
        MonResumeFile = 5,
        
        MonIsIgnoreFile = 6,
        
        MonDelayUpload = 7,
        
        MonWaitUpload = 8,
        
        MonIsPending = 9,
        
        MonCancelPending = 10,
    }

    [System.Runtime.InteropServices.GuidAttribute("3690ECE2-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum FolderFlags {
        
        FolderDefault = 0,
        
        /// <summary>
        /// Shares 0 with FolderDefault, so the two names compare equal and cannot both be switch
        /// labels.
        /// </summary>
        FolderNameOnly = 0,
        
        FolderCreate = 1,
        
        FolderDelete = 2,
        
        /// <summary>
        /// 3 equals FolderCreate | FolderDelete numerically, so these values are compared whole,
        /// not tested as bits.
        /// </summary>
        FolderDeleteContents = 3,
    }

    /// <summary>
    /// The low byte, masked by RendTypeMask, holds the rendition type (RendOriginal 0, RendPDF 1,
    /// RendImage 2), while bits 24 and 28 are separate options. RendWorking | RendPDF is
    /// 0x10000001, and masking with 255 yields 1, RendPDF.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3690ECE9-AAE0-4F8B-A5A4-53AB9E9BD9F7")]
    public enum GetRenditionFlags {
        
        RendOriginal = 0,
        
        RendWorking = 268435456,
        
        /// <summary>
        /// 16777216 is 0x01000000, bit 24, outside the type byte.
        /// </summary>
        RendNew = 16777216,
        
        RendPDF = 1,
        
        RendImage = 2,
        
        /// <summary>
        /// TypeLibVar 64 is FHidden, so the mask is hidden in the type library but still usable
        /// from C#. RendNew &amp; RendTypeMask is 0, because bit 24 lies above the mask.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(64)))]
        RendTypeMask = 255,
    }
    
    /// <summary>
    /// A COM interface marked dual and dispatchable, with no InterfaceTypeAttribute, so it is
    /// treated as dual. FNonExtensible limits its IDispatch members to those declared here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4E9A17F2-B11D-4032-9956-0706419D138A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IADIFile {
        
        /// <summary>
        /// In a ComImport interface, declaration order fixes the vtable slots after IDispatch's.
        /// Load must stay before Save, and inserting or reordering members sends early-bound calls
        /// to the wrong method. sPath crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath);
        
        /// <summary>
        /// Mirrors Load with one BSTR path and no result. Late-bound callers reach it by DispId 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath);
    }
}
