/*
 * Declares a creatable COM record class with no managed code; the runtime forwards each extern
 * call to the native object made from the class GUID. Fields are read and written through
 * SpecialName get_ and set_ methods. These are accessors of indexed COM properties, so C# calls
 * them by name. Typed getters take the same Name argument as get_FieldValue and return int,
 * string, bool or DateTime instead of a VARIANT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;

namespace LUILib
{
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E9F9E5AF-52D5-429E-860B-399A81640D62"), 
        TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWFileClass : IDWFile, DWFile, IDASRecord
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Field has only a setter here. Index is a VARIANT, so it can carry either a string or a
        /// number, and the native side decides how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_Field([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// Returns the value boxed as a VARIANT; set_FieldValue takes the same Name and a VARIANT
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Long is the COM name for a 32-bit integer, which is why the C# return type is int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_FieldValueLong([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FieldValueString([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        public virtual extern bool get_FieldValueBool([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The DateTime crosses as a COM DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        public virtual extern DateTime get_FieldValueDate([In, MarshalAs(UnmanagedType.BStr)] string Name);
        
        
        /// <summary>
        /// Restricted and hidden (0x41), as is InsertField; both deal in DASField objects rather
        /// than field values.
        /// </summary>
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField GetFieldFromDefinition([In, MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InsertField([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.Interface)] DASField Field);
        /// <summary>
        /// DisplayField is indexed by an int, whereas Field takes a VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField get_DisplayField([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetRef();
        
        /// <summary>
        /// Returns IDASRecord, whereas the dataset classes' Copy returns IDASDataset.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Copy();
    }
}
