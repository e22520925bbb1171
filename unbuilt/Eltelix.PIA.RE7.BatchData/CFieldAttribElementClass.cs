/*
 * Wraps a COM object as a managed class. Every member is an extern with no managed body, so the
 * class holds no state of its own and all values live in the COM object it stands for. Most
 * members come in pairs. One family carries a DispId, and its setters take the value by reference.
 * A second family carries no DispId, and its setters take the value in only. A read-only group
 * takes an int lFieldConstant and returns masking and encryption settings. Where two pairs have
 * similar names, the shown code does not link their storage, so don't assume that setting one
 * changes the other.
 */
#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// With ClassInterfaceType.None the runtime builds no class interface, so clients reach these
	/// members only through the interfaces listed on the declaration. With ComImport, the Guid is
	/// the class id the runtime uses to create the COM object when this class is instantiated.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.Guid("1CED860F-4D14-11D4-80B5-00B0D0119B1C")]
	[global::System.Runtime.InteropServices.ComImport]
	public class CFieldAttribElementClass : _CFieldAttribElement, CFieldAttribElement, global::Eltelix.PIA.RE7.BBInterfaces.IBBBatchFieldAttrib, global::Eltelix.PIA.RE7.BBInterfaces.IBBDataSecurity
	{
		/// <summary>
		/// MethodImplOptions.InternalCall with extern means the runtime routes each call to the COM
		/// object. The BSTR result is converted to a managed string, and the interop layer frees
		/// the native copy.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(1745027077)]
		public virtual extern string get_sFieldName();
		/// <summary>
		/// The string goes by ref with In and Out, so it is sent as a BSTR and whatever the COM
		/// side leaves in it is copied back into the caller's variable. A literal cannot be passed,
		/// and the variable may not hold the value that was set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027077)]
		public virtual extern void set_sFieldName([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// Each prefixed getter and setter pair shares one DispId, and each property has its own
		/// id. Dispatch clients tell the pair apart by the invoke kind, so the two ids must stay
		/// equal.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027076)]
		public virtual extern int get_lColWidth();
		/// <summary>
		/// An int passed by ref goes across as a pointer to a 32-bit value. The COM side reads it
		/// and may write a new value, which the caller sees in its variable after the call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027076)]
		public virtual extern void set_lColWidth([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		/// <summary>
		/// No MarshalAs is given for this bool result, so default COM bool marshaling decides how
		/// the native value becomes true or false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027075)]
		public virtual extern bool get_bColHidden();
		/// <summary>
		/// Like every prefixed setter, this one needs a bool variable rather than a constant,
		/// because the argument is passed by ref.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027075)]
		public virtual extern void set_bColHidden([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref bool p0);
		/// <summary>
		/// Keep this DispId equal to the one on set_lBatchFieldsID, since the shared id is what
		/// marks the two as one dispatch property.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027074)]
		public virtual extern int get_lBatchFieldsID();
		/// <summary>
		/// Returns nothing. Any change the COM side makes shows up only in the ref argument.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027074)]
		public virtual extern void set_lBatchFieldsID([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		/// <summary>
		/// The value comes straight from the COM object. Nothing here checks its range, so zero or
		/// a negative number reaches the caller unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027073)]
		public virtual extern int get_lSequence();
		/// <summary>
		/// No range check on the managed side: a value such as -1 is passed to the COM object as it
		/// is.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027073)]
		public virtual extern void set_lSequence([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		/// <summary>
		/// A null BSTR from the COM object becomes a null managed string, so callers that
		/// dereference the result without a null test can fail.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.DispId(1745027072)]
		public virtual extern string get_sDefaultValue();
		/// <summary>
		/// A null string variable goes across as a null BSTR. Because of Out, the variable may come
		/// back holding a different string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027072)]
		public virtual extern void set_sDefaultValue([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
		/// <summary>
		/// The ids in the block above count down from sFieldName to sDefaultValue. This pair and
		/// the lUserTableNumber pair use higher ids, but they keep the same one-id-per-property
		/// rule.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027105)]
		public virtual extern bool get_bUserLookup();
		/// <summary>
		/// The flag goes by ref, as with the other prefixed setters, so the COM side may change the
		/// caller's variable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027105)]
		public virtual extern void set_bUserLookup([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref bool p0);
		/// <summary>
		/// Plain int result. Any check of whether the number is valid happens, if at all, in the
		/// COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027104)]
		public virtual extern int get_lUserTableNumber();
		/// <summary>
		/// Last setter of the first prefixed block. From the next member on, the declarations
		/// switch to the unprefixed family.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027104)]
		public virtual extern void set_lUserTableNumber([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		/// <summary>
		/// From here to get_MaskField no member carries a DispId. Getters return their value
		/// directly, and setters take it with In only, so nothing flows back to the caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool get_UserLookup();
		/// <summary>
		/// __MIDL_1866 is the declared parameter name. Parameter names matter only to callers who
		/// use named arguments, and they have no effect on marshaling.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_UserLookup([global::System.Runtime.InteropServices.In] bool __MIDL_1866);
		/// <summary>
		/// Same int return shape as the prefixed get_lUserTableNumber. The shown code does not say
		/// whether the two read the same value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_UserTableNumber();
		/// <summary>
		/// Takes the number by value, so callers may pass a constant, unlike set_lUserTableNumber.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_UserTableNumber([global::System.Runtime.InteropServices.In] int __MIDL_1868);
		/// <summary>
		/// The enum is marshaled as its underlying integer. A value the COM side returns that
		/// matches no named member, for example 99, still arrives as (EFormatDescriptors)99 without
		/// error.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_Format();
		/// <summary>
		/// Any integer cast to EFormatDescriptors can be passed. The managed side does not restrict
		/// it to named members.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_Format([global::System.Runtime.InteropServices.In] global::Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors __MIDL_1870);
		/// <summary>
		/// Default bool marshaling applies to this result, the same as for the prefixed bool
		/// getters.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool get_Required();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_Required([global::System.Runtime.InteropServices.In] bool __MIDL_1872);
		/// <summary>
		/// Another bool getter of the unprefixed family. Its capitalization differs from
		/// get_UserLookup, and the two are separate members.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool get_LookUp();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_LookUp([global::System.Runtime.InteropServices.In] bool __MIDL_1874);
		/// <summary>
		/// No limits are enforced here. A negative value passed to set_MaxLength reaches the COM
		/// object unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_MaxLength();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_MaxLength([global::System.Runtime.InteropServices.In] int __MIDL_1876);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_TableNumber();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_TableNumber([global::System.Runtime.InteropServices.In] int __MIDL_1878);
		/// <summary>
		/// Returns the bbMetaObjects enum by value. Values with no named member arrive as they are,
		/// as with get_Format.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_MetaObjectID([global::System.Runtime.InteropServices.In] global::Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects __MIDL_1880);
		/// <summary>
		/// Plain int getter. The COM object supplies the value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_FieldNumber();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_FieldNumber([global::System.Runtime.InteropServices.In] int __MIDL_1882);
		/// <summary>
		/// Plain int getter, with no managed range check.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_ObjectID();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_ObjectID([global::System.Runtime.InteropServices.In] int __MIDL_1884);
		/// <summary>
		/// Int getter. The shown code does not relate it to get_Sequence.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_ObjectSequence();
		/// <summary>
		/// The value goes in only, so the COM object cannot write back into the caller's variable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_ObjectSequence([global::System.Runtime.InteropServices.In] int __MIDL_1886);
		/// <summary>
		/// The BSTR result becomes a managed string. A null BSTR becomes null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_FieldName();
		/// <summary>
		/// Unlike set_sFieldName, the string goes in only, so the caller's variable is never
		/// changed and a literal may be passed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_FieldName([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL_1888);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_ColWidth();
		/// <summary>
		/// By-value counterpart of set_lColWidth. Nothing here checks for zero or negative widths.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_ColWidth([global::System.Runtime.InteropServices.In] int __MIDL_1890);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool get_ColHidden();
		/// <summary>
		/// The bool goes in only. Default bool marshaling converts it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_ColHidden([global::System.Runtime.InteropServices.In] bool __MIDL_1892);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_BatchFieldsID();
		/// <summary>
		/// The value goes in only, so a constant may be passed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_BatchFieldsID([global::System.Runtime.InteropServices.In] int __MIDL_1894);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_Sequence();
		/// <summary>
		/// The value goes in only. No ordering or uniqueness of sequence numbers is enforced on the
		/// managed side.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_Sequence([global::System.Runtime.InteropServices.In] int __MIDL_1896);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_DefaultValue();
		/// <summary>
		/// The string goes in only. Passing null sends a null BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_DefaultValue([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL_1898);
		/// <summary>
		/// Returns a plain int rather than an enum, so the caller must interpret the number. No
		/// setter for it is declared on this class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_ExportFieldType();
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_ExportFieldType([global::System.Runtime.InteropServices.In] int __MIDL_1900);
		/// <summary>
		/// This member and the five after it are read-only and take an int lFieldConstant, so each
		/// result depends on the constant passed. The COM object decides what an unknown constant
		/// yields.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EBBEncryptionMethods get_EncryptionMethod([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// The BSTR result becomes a managed string for the field chosen by lFieldConstant. A null
		/// BSTR becomes null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MaskExpression([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// Returned as a string rather than a char, so the value may hold zero or several
		/// characters, and callers should not index it blindly.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MaskCharacter([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// Int count for the chosen field. The managed side does not check whether it is negative
		/// or larger than any field length.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_UnmaskedCharacterCount([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// Enum result, marshaled as its integer, so unnamed values pass through unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// Bool result for the chosen field, using default bool marshaling.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool get_MaskField([global::System.Runtime.InteropServices.In] int lFieldConstant);
		/// <summary>
		/// In this last block each setter is declared ahead of its getter. The pairing comes from
		/// the shared DispId, not from the order of declaration. The enum goes by ref and may be
		/// rewritten by the COM side.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027086)]
		public virtual extern void set_eFormat([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref global::Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors p0);
		/// <summary>
		/// Returns the same EFormatDescriptors type as get_Format but through DispId 1745027086.
		/// The shown code does not say whether they share a value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027086)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_eFormat();
		/// <summary>
		/// By-ref bool, so a variable is needed and may change after the call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027085)]
		public virtual extern void set_bRequired([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref bool p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027085)]
		public virtual extern bool get_bRequired();
		/// <summary>
		/// By-ref bool setter sharing DispId 1745027084 with get_bLookUp below.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027084)]
		public virtual extern void set_bLookUp([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref bool p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027084)]
		public virtual extern bool get_bLookUp();
		/// <summary>
		/// By-ref int. A negative value is sent as it is, and the COM side may replace it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027083)]
		public virtual extern void set_lMaxLength([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027083)]
		public virtual extern int get_lMaxLength();
		/// <summary>
		/// Same by-ref shape as the other prefixed int setters.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027082)]
		public virtual extern void set_lTableNumber([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027082)]
		public virtual extern int get_lTableNumber();
		/// <summary>
		/// The value is a bbMetaObjects enum, not an int, passed by reference like the other
		/// prefixed setters.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027081)]
		public virtual extern void set_lMetaObjectID([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref global::Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects p0);
		/// <summary>
		/// Enum result. Any underlying integer the COM side returns is kept as a bbMetaObjects
		/// value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027081)]
		public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_lMetaObjectID();
		/// <summary>
		/// By-ref int setter paired with get_lFieldNumber through DispId 1745027080.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027080)]
		public virtual extern void set_lFieldNumber([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027080)]
		public virtual extern int get_lFieldNumber();
		/// <summary>
		/// By-ref int setter. Because of Out, the caller's variable may change.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027079)]
		public virtual extern void set_lObjectID([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027079)]
		public virtual extern int get_lObjectID();
		/// <summary>
		/// Final prefixed setter. It shares DispId 1745027078 with get_lObjectSequence.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027078)]
		public virtual extern void set_lObjectSequence([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref int p0);
		/// <summary>
		/// Last member. Like all the others, it reads state kept in the COM object, not in this
		/// class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[global::System.Runtime.InteropServices.DispId(1745027078)]
		public virtual extern int get_lObjectSequence();
	}
}

#pragma warning restore 1591
