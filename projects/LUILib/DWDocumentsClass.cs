/*
 * Declares a creatable COM class with no managed code. Every member is extern with InternalCall
 * and MethodCodeType.Runtime, so the runtime forwards each call to the native object that new
 * DWDocumentsClass() creates from the class GUID. One object gives two views. In the document
 * view, New, NewFile, Find and Add work in DWDocument. In the IDASDataset view, the explicitly
 * implemented GetEnumerator, Find, New and Remove work in IDASRecord. XML comes in as a string
 * through Load or as a tree through LoadXMLTree, and Save and SaveXmlLevel return it as BSTR
 * strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;

namespace LUILib
{
    [ComImport, Guid("F2D2A574-7D40-4613-A2E7-ED046491C7FC"), ClassInterface(ClassInterfaceType.None), 
        TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class DWDocumentsClass : IDWDocuments, DWDocuments, IDASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 makes this the COM collection enumerator. The custom marshaler wraps the
        /// native IEnumVARIANT as an IEnumerator, so both foreach and scripting For Each can walk
        /// the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Public counterpart of IDASDataset.New further down: a caller holding the class gets a
        /// DWDocument, and a caller holding IDASDataset gets an IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument New();

        /// <summary>
        /// Every argument is optional and the three strings default to empty. Date takes the
        /// DateTimeConstant value when omitted. Class and Draft are VARIANTs with no default value,
        /// so an omitted one reaches COM as a missing argument rather than as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument NewFile(
            [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string File, 
            [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Precis, 
            [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Author,
            [In, Optional, DateTimeConstant(599264352000000000L)] DateTime Date,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Class, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Draft);

        /// <summary>
        /// TypeLibFunc 0x40 is FHidden, which hides this member from object browsers while leaving
        /// it callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x40), DispId(5)]
        public virtual extern void Remove([In] int lItem);

        /// <summary>
        /// Flags defaults to SaveDefault and Sync to -1. A call whose first argument is a string
        /// can only bind to the five-argument Update overload instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
        public virtual extern void Update(
            [In] SaveFlags Flags = SaveFlags.SaveDefault, 
            [In] int Sync = -1);

        /// <summary>
        /// Takes an int DocID and returns DWDocument; IDASDataset.Find takes the same int but
        /// returns IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocument Find([In] int DocID);

        /// <summary>
        /// The reference is marshaled in both directions, so after the call the caller's variable
        /// may point to a different object than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface), Out] ref DWDocument DWDoc);

        /// <summary>
        /// Explicit implementation, reachable only through an IDASDataset reference; it uses the
        /// same marshaler as the public GetEnumerator but carries no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        extern IEnumerator IDASDataset.GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.Find([In] int ID);
        
        /// <summary>
        /// 0x41 combines FRestricted and FHidden: the member is hidden from browsers and not
        /// available to macro languages. pDWObject may be omitted, in which case null is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IDASDataset.Remove([In] int lItem);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save(
            [In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, 
            [In, Optional, DefaultParameterValue(0)] int Item, 
            [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object PostFormData);

        /// <summary>
        /// Flags and ppPostFormData are in/out, so the native side can change both and the caller
        /// sees the new values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);

        /// <summary>
        /// All five arguments have defaults, and Flags and Sync match the other overload. Item
        /// defaults to 0, as it does in Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update(
            [In, MarshalAs(UnmanagedType.BStr)] string Command = "", 
            [In] SaveFlags Flags = SaveFlags.SaveDefault, 
            [In] int Item = 0, 
            [In] int Sync = -1, 
            [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Refresh([In] int Sync = -1);

        /// <summary>
        /// Can stay public beside the DWDocument Add because the ref parameter types differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// This member and the four that follow are all restricted and hidden; those that take
        /// arguments pass them as uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void GetRef();

        /// <summary>
        /// The copy comes back only as IDASDataset, so reaching document members on it needs a
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// lastRecord is in/out, so the value passed in may be replaced before the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }
}
