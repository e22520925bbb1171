/*
 * Declares a creatable COM class with no managed code; the runtime forwards each extern call to
 * the native object made from the class GUID. Unlike the documents class, it offers only the
 * IDASDataset view. Find, New, Add and Copy therefore work directly in IDASRecord or IDASDataset,
 * and no explicit implementations are needed. XML comes in through Load or LoadXMLTree and goes
 * out through Save or SaveXmlLevel as BSTR strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;

namespace LUILib
{
    [ComImport, Guid("049E8AE6-51BC-4131-B982-3A5200A1EECD"), ClassInterface(ClassInterfaceType.None), 
        TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class DWFavouritesClass : IDWFavourites, DWFavourites, IDASDataset
    {
        /// <summary>
        /// This is the only overload with a DispId, and it is 2 here rather than the 6 used on the
        /// documents class, so dispatch numbers cannot be carried between the two classes.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update(
            [In] SaveFlags Flags = SaveFlags.SaveDefault, 
            [In] int Sync = -1);

        /// <summary>
        /// The class declaration does not list IEnumerable, yet foreach still works on it because
        /// C# binds to any public GetEnumerator. The custom marshaler turns the native IEnumVARIANT
        /// into the returned IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        /// <summary>
        /// Returns the generic IDASRecord; unlike the documents class, no typed overload sits
        /// beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);

        /// <summary>
        /// Restricted and hidden (0x41); pDWObject may be left out and is then passed as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// PostFormData is in/out and optional, Item defaults to 0, and Flags defaults to
        /// SaveDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save(
            [In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, 
            [In, Optional, DefaultParameterValue(0)] int Item, 
            [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object PostFormData);

        /// <summary>
        /// Flags and ppPostFormData are in/out, so changes made by the native side come back to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        
        /// <summary>
        /// A string first argument selects this overload, and Item and PreQuery exist only here,
        /// not on the two-argument Update.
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
        /// pRec is marshaled both ways, so the variable passed in may refer to a different record
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();


        /// <summary>
        /// Like the other 0x41 members, this is hidden from browsers and unavailable to macro
        /// languages; its counts are passed as uint.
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
        /// The copy is returned only as IDASDataset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// The native code may change lastRecord, and the caller sees the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }
}
