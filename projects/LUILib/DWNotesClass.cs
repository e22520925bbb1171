using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
    // Summary:
    //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
    //     associated with it. However, for use with Visual Basic and Visual C++ it does
    //     have a default interface. This means that all members and methods of the default
    //     interface are applicable using the class name itself instead of an Object variable
    //     type.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5E12F4D6-7773-4E67-9DD0-0CBD5A187BEC")]
    [ComImport]
    public partial class DWNotesClass : IDWNotes, DWNotes, IDASDataset, System.Collections.IEnumerable
    {
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DWNote New();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(5)]
        public extern virtual void Initialise([In][MarshalAs(UnmanagedType.Interface)] DASSession pSession);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(6)]
        public extern virtual void Update([In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Sync = -1);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(7)]
        public extern virtual void Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref DWNote DWNote);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator IDASDataset.GetEnumerator();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void LoadXMLTree([In][MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        //
        // Summary:
        //     The Find method locates a specific Note within the DWNotes Object through the
        //     use of the ID that is passed to it
        //
        // Parameters:
        //   ID:
        //     The ID that is passed to the method instructs which Note Object should be returned.
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IDASRecord Find([In] int ID);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void NewLevel([In][MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In][MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void Remove([In] int lItem);
        //
        // Summary:
        //     The Load method on the DWNotes object is used to populate a DWNotes Object with
        //     the required Note collection. The Load method takes an XML formatted string as
        //     its parameter to know what Note collection to load.
        //
        // Parameters:
        //   XML:
        //     The XML string must be passed to this methd in order for it to be able to load
        //     the correct Notes into the DWNotes Object.
        public extern virtual void Load([In][MarshalAs(UnmanagedType.BStr)] string XML);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string Save([In] [Optional] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In] [Optional] [DefaultParameterValue(0)] int Item, [In][Out][Optional] [MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string SaveXmlLevel([In][Out] ref SaveFlags Flags, [In][MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In][Out][MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        //
        // Summary:
        //     The Update method updates the underlying DAS Server with the current state of
        //     the Notes Object.
        //
        // Parameters:
        //   Command:
        //     N.B. Do not use. Private use only. Optional parameter which provides an data
        //     access command to be sent as well as updating the Note.
        //
        //   Flags:
        //     SaveFlags.
        //
        //   Item:
        //     Index of the item of the local collection to update. If 0 is passed then update
        //     all changed items in collection.
        public extern virtual void Update([In][Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Command, [In] [Optional] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In] [Optional] [DefaultParameterValue(0)] int Item, [In] [Optional] [DefaultParameterValue(-1)] int Sync, [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string PreQuery);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void PostUpdateCheck([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void Refresh([In] [Optional]
    [DefaultParameterValue(-1)] int Sync);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void Reset();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void AddChildRef([In] uint nChildren, [In] uint nRefs);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void Cleanup([In] uint bDoTopLevel);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void ReleaseNoDelete();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void GetRef();
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IDASDataset Copy();
        //
        // Summary:
        //     Attach method takes a DAS record object as an argument and attaches it to the
        //     note.
        //
        // Parameters:
        //   pVal:
        //     Record object to be attached to current note.
        public extern virtual void Attach([In][MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        //
        // Summary:
        //     The class DWNotesClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void PostUpdateRecord([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In][Out] ref int lastRecord);
    }
}
