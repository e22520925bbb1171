using System;
using System.Runtime.InteropServices;

namespace LUILib
{
    // Summary:
    //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
    //     associated with it. However, for use with Visual Basic and Visual C++ it does
    //     have a default interface. This means that all members and methods of the default
    //     interface are applicable using the class name itself instead of an Object variable
    //     type.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C7AD71A7-5FE1-4FAE-AC54-65DA6D59AD00")]
    [ComImport]
    public partial class DWNoteClass : IDWNote, DWNote, IDASRecord
    {
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DWDocuments get_Documents([In] DocumentsFlags Flags = DocumentsFlags.DocsDefault);
        //
        // Summary:
        //     The DWNote object contains an AddViewLevel method, which is used to add DWLevels to the
        //     DWNote object.
        //
        // Parameters:
        //   DWLevel:
        //     A DWLevel object to be added is passed to the method.
        [DispId(6)]
        public extern virtual void AddViewLevel([In][MarshalAs(UnmanagedType.Interface)] DWLevel DWLevel);
        //
        // Summary:
        //     The DWNote object contains a GetViewLevel method, which is used to get a DWLevel
        //     object from the specified index.
        //
        // Parameters:
        //   lIndex:
        //     An index must be passed to the method in order to retrieve the DWLevel.
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DWLevel GetViewLevel([In] int lIndex);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void set_Field([In][MarshalAs(UnmanagedType.Struct)] object Index, [In][MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object get_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual void set_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual int get_FieldValueLong([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_FieldValueString([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual bool get_FieldValueBool([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        public extern virtual DateTime get_FieldValueDate([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DASField GetFieldFromDefinition([In][MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void InsertField([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][MarshalAs(UnmanagedType.Interface)] DASField Field);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual DASField get_DisplayField([In] int Index);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void AddChildRef([In] uint nChildren, [In] uint nRefs);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void Cleanup([In] uint bDoTopLevel);
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void ReleaseNoDelete();
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [TypeLibFunc((short)65)]
        public extern virtual void GetRef();
        //
        // Summary:
        //     The class DWNoteClass is a 'CoClass' and so does not have any members directly
        //     associated with it. However, for use with Visual Basic and Visual C++ it does
        //     have a default interface. This means that all members and methods of the default
        //     interface are applicable using the class name itself instead of an Object variable
        //     type.
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IDASRecord Copy();
    }
}
