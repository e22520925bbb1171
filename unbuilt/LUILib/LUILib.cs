/*
 * Declares managed wrappers over two COM classes, a documents collection and a favourites
 * collection, plus an enum of favourite kinds. Each class is marked ComImport with a CLSID, so
 * constructing it asks COM to create that class. Every method is an extern InternalCall whose body
 * lives in the COM object, and the runtime converts arguments as the MarshalAs attributes say:
 * BSTR strings, VARIANT objects and interface pointers. Both classes also implement IDASDataset,
 * so one object can be driven either through the dataset methods (Load, Save, Update, Refresh,
 * Find, Add) or through its own collection interface.
 */
namespace LUILib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the CLSID used when this class is created with new, which FCanCreate permits.
    /// ClassInterfaceType.None means the class exposes only the listed interfaces and no generated
    /// class interface. The class has no managed state: every call goes to the COM object.
    /// </summary>
    [ComImport, Guid("F2D2A574-7D40-4613-A2E7-ED046491C7FC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWDocumentsClass : IDWDocuments, DWDocuments, IDASDataset, System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot. The custom marshaler wraps the IEnumVARIANT
        /// the COM object returns as a managed IEnumerator, so foreach works over the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns the new entry typed as DWDocument. The IDASDataset.New further down returns the
        /// same kind of call typed as IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument New();
        
        /// <summary>
        /// Every parameter is optional. The strings default to empty, and Class and Draft are
        /// marshalled as VARIANTs, so a caller may pass any value or leave them missing. Date needs
        /// DateTimeConstant because C# cannot write a DateTime default directly; the tick count
        /// given is passed when Date is omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument NewFile([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string File, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Precis, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Author, [In, Optional, DateTimeConstant(599264352000000000L)] DateTime Date, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Class, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Draft);
        
        /// <summary>
        /// Has the same int signature as IDASDataset.Remove below. Keeping that one as an explicit
        /// implementation lets the two occupy separate interface slots. This one is reached through
        /// the class or its collection interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Remove([In] int lItem);
        
        /// <summary>
        /// One of two public Update overloads. A call whose first argument is a SaveFlags binds
        /// here, while a call starting with a string command binds to the five-parameter overload.
        /// Sync is passed as -1 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Update([In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Sync = -1);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument Find([In] int DocID);
        
        /// <summary>
        /// The reference is passed in and out, so after the call the caller's variable holds
        /// whatever the COM side wrote back. Check it rather than assume it still refers to the
        /// original object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref DWDocument DWDoc);
        
        /// <summary>
        /// An explicit IDASDataset implementation, reachable only through an IDASDataset reference.
        /// It duplicates the public GetEnumerator because both interfaces declare the method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator IDASDataset.GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        
        /// <summary>
        /// Explicit because the public Find returns DWDocument while IDASDataset.Find must return
        /// IDASRecord; one class cannot expose both as public methods with the same parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.Find([In] int ID);
        
        /// <summary>
        /// Marked restricted and hidden in the type library, so type-library browsers and
        /// late-bound script callers do not see it. The second argument may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDASDataset.Remove([In] int lItem);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        
        /// <summary>
        /// Returns the serialized dataset as a string. Item defaults to 0. PostFormData is an
        /// in/out VARIANT, so the callee may fill it and the caller receives the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        
        /// <summary>
        /// Flags and ppPostFormData are in/out, so the caller's values may differ after the call.
        /// Indentation is given as a newline string plus a short indent count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        
        /// <summary>
        /// Flags, Item and Sync use the same defaults as Save and the shorter Update. Command and
        /// PreQuery are empty strings when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int Sync = -1);
        
        /// <summary>
        /// Same in/out pattern as the DWDocument Add: the caller's IDASRecord variable may be
        /// replaced by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Hidden, restricted counterpart of RemoveChildRef below. Both take two unsigned counts,
        /// so negative values cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();
        
        /// <summary>
        /// Returns the copy as an IDASDataset interface, not as DWDocumentsClass. Callers needing
        /// the collection members must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        
        /// <summary>
        /// lastRecord is in/out, so the callee can report a value back through the same variable
        /// the caller supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }
    
    /// <summary>
    /// The Guid carries the enum into the type library. Values run from 1 to 6 with no zero member,
    /// so default(DWFavType) is not one of the named values.
    /// </summary>
    [Guid("3690ECDA-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DWFavType : int {
        
        FavGeneral = 1,
        
        FavClipboard = 2,
        
        FavForwardTo = 3,
        
        FavQueries = 4,
        
        FavDocuments = 5,
        
        /// <summary>
        /// The member name is spelled as shown, and callers must use that exact spelling.
        /// </summary>
        FavHistroy = 6,
    }
    
    /// <summary>
    /// Mirrors DWDocumentsClass with a different CLSID. It does not list IEnumerable, so its public
    /// GetEnumerator is not reached through that interface from this declaration.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("049E8AE6-51BC-4131-B982-3A5200A1EECD"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWFavouritesClass : IDWFavourites, DWFavourites, IDASDataset {
        /// <summary>
        /// The only member here with an explicit DispId. The remaining members take their dispatch
        /// ids from the interfaces they implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Update([In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Sync = -1);
        
        /// <summary>
        /// Uses the same enumerator marshaler as the documents class, so the result is a managed
        /// IEnumerator over the COM collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        
        /// <summary>
        /// Public here because only IDASDataset declares Find, New and Remove on this class, so no
        /// second, differently typed version needs an explicit implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int lItem);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        
        /// <summary>
        /// Same overload pair as the documents class: a string first argument selects this
        /// overload, and a SaveFlags first argument selects the shorter Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int Sync = -1);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        
        /// <summary>
        /// Hidden and restricted like the other record and reference helpers. lastRecord is passed
        /// by reference and may be updated by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }

}
