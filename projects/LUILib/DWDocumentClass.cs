/*
 * Declares a runtime-callable wrapper for a creatable COM document record. Creating
 * DWDocumentClass creates the COM object registered under the Guid, and each extern method
 * forwards to it through the interfaces the class implements. COM indexed properties appear as
 * get_ and set_ method pairs that share one DispId, because C# cannot declare properties that take
 * parameters. Field values are read either as VARIANTs or through typed getters. Operations such
 * as Download, TempFolder and CreateShortcut return their results as BSTR strings. Members flagged
 * restricted and hidden are left out of type-library browsing and scripting.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
	[ComImport]
	[Guid("5E290379-D2F1-4B30-9EFC-545E598B45F7")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class DWDocumentClass : IDWDocument, DWDocument, IDASRecord
	{
		/// <summary>
		/// Index defaults to 1, so get_RevText() reads the entry at index 1. This getter and
		/// set_RevText share DispId 14, which is how COM pairs them as one indexed property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_RevText([In] short Index = 1);

		/// <summary>
		/// The index default of 1 is given through Optional and DefaultParameterValue attributes,
		/// because the required pVal parameter comes after it and a C# default value may not
		/// precede a required parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(14)]
		public virtual extern void set_RevText([In] [Optional] [DefaultParameterValue((short)1)] short Index, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// This follows the RevText pattern under DispId 15, with the COM date value converted to a
		/// .NET DateTime.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(15)]
		public virtual extern DateTime get_RevDate([In] short Index = 1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(15)]
		public virtual extern void set_RevDate([In] [Optional] [DefaultParameterValue((short)1)] short Index, [In] DateTime pVal);

		/// <summary>
		/// This follows the same pattern under DispId 16, for a 32-bit int value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(16)]
		public virtual extern int get_RevLong([In] short Index = 1);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(16)]
		public virtual extern void set_RevLong([In] [Optional] [DefaultParameterValue((short)1)] short Index, [In] int pVal);

		/// <summary>
		/// The getter returns a DWClass interface, while set_Class takes any value marshalled as a
		/// VARIANT, so the setter is not limited to DWClass objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DWClass get_Class();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(20)]
		public virtual extern void set_Class([In] [MarshalAs(UnmanagedType.Struct)] object ppVal);

		/// <summary>
		/// All three arguments are optional. When omitted, empty Path and Rendition strings and
		/// DownloadFlags.DownloadDefault are sent. The result is returned as a BSTR string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Download([In] [MarshalAs(UnmanagedType.BStr)] string Path = "", [In] [MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In] DownloadFlags Flags = DownloadFlags.DownloadDefault);

		/// <summary>
		/// Create defaults to true here and in WorkFolder, so a call with no argument passes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string TempFolder([In] bool Create = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string WorkFolder([In] bool Create = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern void Upload();

		/// <summary>
		/// lUserID defaults to 0 when it is omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void CheckOut([In] int lUserID = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern void CheckIn();

		/// <summary>
		/// Only the getter is declared, so IsDirty is read-only. It takes IsDirtyFlags, with
		/// IsDirtyDefault as the default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(38)]
		public virtual extern bool get_IsDirty([In] IsDirtyFlags Flags = IsDirtyFlags.IsDirtyDefault);

		/// <summary>
		/// The owner window handle is passed as a 32-bit int that defaults to 0, and the method
		/// returns an int result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		public virtual extern int Properties([In] int HWndOwner = 0);

		/// <summary>
		/// Page defaults to 1 and Flags to DownloadDefault. Both are indexes of the PageFile
		/// property, which this getter shares with set_PageFile under DispId 46.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_PageFile([In] int Page = 1, [In] DownloadFlags Flags = DownloadFlags.DownloadDefault);

		/// <summary>
		/// Both index defaults are set through attributes because the required pFileName value
		/// comes last.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(46)]
		public virtual extern void set_PageFile([In] [Optional] [DefaultParameterValue(1)] int Page, [In] [Optional] [DefaultParameterValue(DownloadFlags.DownloadDefault)] DownloadFlags Flags, [In] [MarshalAs(UnmanagedType.BStr)] string pFileName);

		/// <summary>
		/// Levels are passed as DWLevel interfaces; GetViewLevel reads one back by an int index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern void AddViewLevel([In] [MarshalAs(UnmanagedType.Interface)] DWLevel DWLevel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern void Refresh([In] RefreshFlags Flags = RefreshFlags.RefreshCurrent);

		/// <summary>
		/// Page defaults to 0 here but to 1 in get_PageFile, so the two calls send different values
		/// when Page is omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateAdiFile([In] DownloadFlags Flags = DownloadFlags.DownloadDefault, [In] int Page = 0, [In] bool AddExtraProperties = false);

		/// <summary>
		/// Only ShortcutPath is required. When the rest are omitted, an empty IconFile and
		/// Description, IconIndex 0 and FileFlags.FileDefault are sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateShortcut([In] [MarshalAs(UnmanagedType.BStr)] string ShortcutPath, [In] [MarshalAs(UnmanagedType.BStr)] string IconFile = "", [In] short IconIndex = 0, [In] [MarshalAs(UnmanagedType.BStr)] string Description = "", [In] FileFlags Type = FileFlags.FileDefault);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DWLevel GetViewLevel([In] int lIndex);

		/// <summary>
		/// The other document is identified by an int ID, and Flags defaults to
		/// SaveFlags.SaveDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(55)]
		public virtual extern void ShareIndexes([In] int lOtherDocID, [In] SaveFlags Flags = SaveFlags.SaveDefault);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(63)]
		public virtual extern void LockDocument([In] SaveFlags Flags = SaveFlags.SaveDefault);

		/// <summary>
		/// FieldValue is indexed by field name and carried as a VARIANT in both directions, so the
		/// returned object holds whatever type the COM side supplies. The typed getters further
		/// down return fixed .NET types instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(65)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string FieldName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(65)]
		public virtual extern void set_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(66)]
		public virtual extern void DeleteDocument([In] SaveFlags Flags = SaveFlags.SaveDefault);

		/// <summary>
		/// Flags defaults to GetRenditionFlags.RendOriginal, and the pages come back as a DWPages
		/// interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(70)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DWPages GetRendition([In] GetRenditionFlags Flags = GetRenditionFlags.RendOriginal);

		/// <summary>
		/// The custom marshaler turns the COM IEnumVARIANT into a .NET IEnumerator, so foreach can
		/// walk the record.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// The index is a VARIANT, so it accepts any value COM can marshal, and the field is passed
		/// as a DASField interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_Field([In] [MarshalAs(UnmanagedType.Struct)] object Index, [In] [MarshalAs(UnmanagedType.Interface)] DASField ppItem);

		/// <summary>
		/// These typed getters carry no DispId attribute. Each takes the field name as a BSTR and
		/// returns an int, string, bool or DateTime, rather than the VARIANT that get_FieldValue
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_FieldValueLong([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_FieldValueString([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern bool get_FieldValueBool([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern DateTime get_FieldValueDate([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// This member is restricted and hidden, so scripting clients do not see it. It takes a
		/// DASFieldDef interface and returns a DASField interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DASField GetFieldFromDefinition([In] [MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void InsertField([In] [MarshalAs(UnmanagedType.BStr)] string sName, [In] [MarshalAs(UnmanagedType.Interface)] DASField Field);

		/// <summary>
		/// DisplayField is indexed by an int position, whereas FieldValue is indexed by a field
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DASField get_DisplayField([In] int Index);

		/// <summary>
		/// Both counts are unsigned 32-bit values, matching the method of the same name in
		/// DWClassesClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

		/// <summary>
		/// bDoTopLevel is declared as uint rather than bool, so callers pass a number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void Cleanup([In] uint bDoTopLevel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void ReleaseNoDelete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void GetRef();

		/// <summary>
		/// Copy here returns an IDASRecord, whereas DWClassesClass.Copy returns an IDASDataset.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDASRecord Copy();
	}
}
