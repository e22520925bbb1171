/*
 * Declares .NET bindings for COM types described by a type library, so managed code can read and
 * write one field-attribute record and manage a collection of them. The interface exposes each COM
 * property as a get_/set_ method pair that shares one DispId, and the class routes every call to
 * the COM object through the runtime. Values flow through the collection class: Add creates an
 * element, Item and enumeration return elements, and Remove, RemoveAll and UpdateKey change the
 * contents.
 */
namespace Eltelix.PIA.RE7.BatchData {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp;
    using Eltelix.PIA.RE7.BBInterfaces;


    /// <summary>
    /// With ComImport, the declaration order of these methods fixes the vtable slots used for
    /// calls, so reordering, inserting or removing members sends calls to the wrong COM method.
    /// TypeLibType 16 is the hidden type flag.
    /// </summary>
    [ComImport]
    [TypeLibType(((short)(16)))]
    [Guid("1CED860E-4D14-11D4-80B5-00B0D0119B1C")]
    public interface CFieldAttribElement___v0 {
        
        /// <summary>
        /// A setter and getter with the same DispId are the put and get halves of one COM property.
        /// Every setter takes its value by ref, so the callee may write back into the caller's
        /// variable.
        /// </summary>
        [DispId(1745027086)]
        void set_eFormat([In, Out] ref EFormatDescriptors p0);
        
        [DispId(1745027086)]
        EFormatDescriptors get_eFormat();
        
        [DispId(1745027085)]
        void set_bRequired([In, Out] ref bool p0);
        
        [DispId(1745027085)]
        bool get_bRequired();
        
        [DispId(1745027084)]
        void set_bLookUp([In, Out] ref bool p0);
        
        [DispId(1745027084)]
        bool get_bLookUp();
        
        [DispId(1745027083)]
        void set_lMaxLength([In, Out] ref int p0);
        
        [DispId(1745027083)]
        int get_lMaxLength();
        
        [DispId(1745027082)]
        void set_lTableNumber([In, Out] ref int p0);
        
        [DispId(1745027082)]
        int get_lTableNumber();
        
        [DispId(1745027081)]
        void set_lMetaObjectID([In, Out] ref bbMetaObjects p0);
        
        [DispId(1745027081)]
        bbMetaObjects get_lMetaObjectID();
        
        [DispId(1745027080)]
        void set_lFieldNumber([In, Out] ref int p0);
        
        [DispId(1745027080)]
        int get_lFieldNumber();
        
        [DispId(1745027079)]
        void set_lObjectID([In, Out] ref int p0);
        
        [DispId(1745027079)]
        int get_lObjectID();
        
        [DispId(1745027078)]
        void set_lObjectSequence([In, Out] ref int p0);
        
        [DispId(1745027078)]
        int get_lObjectSequence();
        
        /// <summary>
        /// BStr marshalling converts between a managed string and a COM BSTR in both directions,
        /// because the parameter is In, Out.
        /// </summary>
        [DispId(1745027077)]
        void set_sFieldName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027077)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_sFieldName();
        
        [DispId(1745027076)]
        void set_lColWidth([In, Out] ref int p0);
        
        [DispId(1745027076)]
        int get_lColWidth();
        
        [DispId(1745027075)]
        void set_bColHidden([In, Out] ref bool p0);
        
        [DispId(1745027075)]
        bool get_bColHidden();
        
        [DispId(1745027074)]
        void set_lBatchFieldsID([In, Out] ref int p0);
        
        [DispId(1745027074)]
        int get_lBatchFieldsID();
        
        [DispId(1745027073)]
        void set_lSequence([In, Out] ref int p0);
        
        [DispId(1745027073)]
        int get_lSequence();
        
        [DispId(1745027072)]
        void set_sDefaultValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_sDefaultValue();
        
        /// <summary>
        /// These DispIds are higher than the block above, but the vtable order is fixed by
        /// declaration order, not by DispId, so the two need not match.
        /// </summary>
        [DispId(1745027105)]
        void set_bUserLookup([In, Out] ref bool p0);
        
        [DispId(1745027105)]
        bool get_bUserLookup();
        
        [DispId(1745027104)]
        void set_lUserTableNumber([In, Out] ref int p0);
        
        [DispId(1745027104)]
        int get_lUserTableNumber();
    }
    
    /// <summary>
    /// ClassInterface 0 means no class interface is generated, so callers go through the two
    /// implemented interfaces. TypeLibType 2 marks the class as creatable, and DefaultMember makes
    /// Item the indexer-like default for late-bound callers.
    /// </summary>
    [ComImport]
    [TypeLibType(((short)(2)))]
    [Guid("1CED8611-4D14-11D4-80B5-00B0D0119B1C")]
    [ClassInterface(((short)(0)))]
    [DefaultMember("Item")]
    public class CFieldAttribElementsClass : _CFieldAttribElements, CFieldAttribElements, System.Collections.IEnumerable {
        
        /// <summary>
        /// Every member is extern with InternalCall and Runtime, so it has no managed body and the
        /// interop layer forwards each call to the COM object.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldAttribElement Add();
        
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsMember([In] int lIndex);
        
        /// <summary>
        /// DispId 0 makes this the COM default member. The index is passed as a VARIANT (Struct),
        /// so callers can pass values of different types.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldAttribElement Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned COM
        /// enumerator as a managed IEnumerator, so foreach works over the collection, and
        /// TypeLibFunc 64 hides the member.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The argument is marshalled as a VARIANT, so its runtime type decides what the COM side
        /// receives.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vFieldAttribOrID);
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Both keys are passed as BSTRs, and the result comes back as a VARIANT boxed into an
        /// object.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object UpdateKey([In, MarshalAs(UnmanagedType.BStr)] string sOldKey, [In, MarshalAs(UnmanagedType.BStr)] string sNewKey);
    }
}
