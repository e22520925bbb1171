/*
 * Declares the managed views of a set of COM interfaces so that .NET code can call into a native
 * document-management component. The interfaces cover an application object with a Login call,
 * libraries that return forms, profiles and projects, profiles with columns, versions and
 * trustees, and collections that index and enumerate those objects. Each interface is an imported,
 * type-equivalent COM type identified by its GUID. Each member carries a dispatch ID and
 * marshaling attributes that fix how strings, variants and interface pointers cross the boundary.
 * No managed logic runs here, and each call goes to the native object behind the runtime-callable
 * wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member 'Type_or_Member'

namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The GUID must match the native interface ID exactly, because the runtime uses it when a
    /// wrapper is cast to this type. TypeIdentifier lets this local declaration count as equivalent
    /// to any other declaration with the same GUID. With no InterfaceType attribute the interface
    /// is treated as dual, so calls go through vtable slots in declaration order and members must
    /// not be reordered. The runtime does not lay out inherited IApplication4 members in these
    /// slots, so members called through this type have to be declared here.
    /// </summary>
    [ComImport]
    [Guid("B67DB4E8-9ECB-4AFC-8BB9-C90D3871CF05")]
    [TypeIdentifier]
    public interface IApplication5 : IApplication4
    {
        [DispId(1)]
        int ErrCode
        {
            // InternalCall means the accessor has no managed body, and the runtime forwards the
            // call to the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string ErrText
        {
            // The returned BSTR is copied into a managed string, and the marshaler frees the
            // native copy.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        Libraries Libraries
        {
            // The returned interface pointer is wrapped in a runtime-callable wrapper typed as
            // Libraries.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(5)]
        ILibrary PrimaryLibrary
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Getter and setter share DispId 7 and are told apart by the property-get and property-put
        /// invocation kinds, not by separate IDs.
        /// </summary>
        [DispId(7)]
        int DefParentWindow
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In]
            set;
        }

        /// <summary>
        /// The three strings go out as BSTRs and the result comes back as a BSTR. vNetworkName is a
        /// VARIANT that C# callers may omit, in which case Type.Missing is passed and reaches the
        /// native side as a parameter-not-found variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Login([In] [MarshalAs(UnmanagedType.BStr)] string bstrLibrary, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vNetworkName);
    }
    /// <summary>
    /// Has one member, which takes a string key and returns a VARIANT converted to a managed object
    /// such as a boxed number or a string.
    /// </summary>
    [ComImport()]
    [Guid("DB2FEEB0-8048-11D1-BE40-00A02479BD73")]
    [TypeIdentifier]
    public interface IBCCoreCtx
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVariantParam([In] [MarshalAs(UnmanagedType.BStr)] string bstrKey);
    }
    [ComImport]
    [Guid("1CF0DE80-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier]
    public interface IColumn : IOMErrInfo
    {
        [DispId(3)]
        string Name
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Type is a raw 16-bit code from the native side, and no managed enum is mapped onto it
        /// here.
        /// </summary>
        [DispId(4)]
        short Type
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Value crosses the boundary as a VARIANT in both directions, so the managed type read
        /// back depends on what the native column holds, and an assigned object must be one the
        /// marshaler can turn into a VARIANT.
        /// </summary>
        [DispId(5)]
        object Value
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(10)]
        bool ReadOnly
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes a parent window value and a mode code, and returns an IBCCoreCtx whose
        /// GetVariantParam is the only declared way to read values back from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBCCoreCtx DoLookup([In] int lParentWindow, [In] short sMode);
    }
    [ComImport]
    [Guid("0A36CA34-EA37-11D1-A833-00A02436DCD6")]
    [TypeIdentifier]
    public interface IColumns : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the default member, so this indexer maps to the collection's Item. The index
        /// is passed as a VARIANT, so either a number or a string can be boxed into object.
        /// </summary>
        [DispId(0)]
        IColumn this[[In] [MarshalAs(UnmanagedType.Struct)] object vIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetColumnDefaults();

        /// <summary>
        /// DispId -4 is the standard new-enumerator ID, and the custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator. The new modifier hides IEnumerable.GetEnumerator,
        /// so foreach over IColumns binds to this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    [ComImport()]
    [TypeIdentifier()]
    [Guid("1CF0DE86-8CAE-11D1-82A2-0060083F9B01")]
    public interface IDOCSForm : IOMErrInfo
    {
        // Properties
        [DispId(3)]
        string Name { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(6)]
        short Type { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    /// <summary>
    /// The indexer returns the DOCSForm type rather than IDOCSForm, so callers receive that type's
    /// wrapper directly.
    /// </summary>
    [ComImport()]
    [Guid("C47B9C90-9A59-11D2-A1A7-00A024746293")]
    [TypeIdentifier()]
    public interface IDOCSForms : IEnumerable
    {
        // Properties
        [DispId(0)]
        DOCSForm this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    [ComImport()]
    [Guid("1CF0DE88-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier]
    public interface IDocProfiles : IEnumerable
    {
        [DispId(0)]
        IProfile this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    /// <summary>
    /// DefaultMember names Item as the default member for reflection and late-bound callers.
    /// </summary>
    [DefaultMember("Item")]
    [Guid("9A0D0C26-E8B8-4E12-8602-B5ED52E55C27")]
    [ComImport()]
    [TypeIdentifier()]
    public interface IDocProfiles2 : IDocProfiles
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vItem);
        /// <summary>
        /// A bool return in a COM interface is marshaled as VARIANT_BOOL, so the native true value
        /// of -1 and false value of 0 become true and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool AddToRelated([In, MarshalAs(UnmanagedType.Struct)] object vDocument);
    }
    [TypeIdentifier]
    [Guid("EED0EEA0-F17D-11D1-8B37-00609775D351")]
    [ComImport()]
    public interface ILibraries : IEnumerable
    {
        /// <summary>
        /// As with the other collections, a boxed number or string can be passed as the VARIANT
        /// index.
        /// </summary>
        [DispId(0)]
        ILibrary this[[MarshalAs(UnmanagedType.Struct), In] object vIndex] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] get; }

        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    [ComImport()]
    [Guid("1CF0DE78-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier()]
    public interface ILibrary : IOMErrInfo
    {
        [DispId(3)]
        IApplication Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(9)]
        DOCSForms Forms
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The document is passed as a VARIANT, so any value the native side accepts can be boxed
        /// and passed, and the result comes back as an IProfile wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(98)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProfile GetProfile([In] [MarshalAs(UnmanagedType.Struct)] object vDoc);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProfile CreateProfile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFormName);

        /// <summary>
        /// sFlags is a raw 16-bit value and vInfo is a VARIANT, and no managed constants for either
        /// are defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProfile SelectProfileForm([In] short sFlags, [In] [MarshalAs(UnmanagedType.Struct)] object vInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IProject GetProject([In] [MarshalAs(UnmanagedType.Struct)] object vProject);
    }
    /// <summary>
    /// Like IApplication5, this interface declares ErrCode and ErrText itself, so error details are
    /// read through this type's own slots.
    /// </summary>
    [ComImport()]
    [Guid("1CF0DE7E-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier()]
    public interface IProfile : IOMErrInfo
    {
        [DispId(1)]
        int ErrCode { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        string ErrText { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        string Name { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(5)]
        int DocNumber { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(6)]
        IVersions Versions { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        IVersion CurrentVersion { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(9)]
        Columns Columns { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(10)]
        string FormName { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(11)]
        TrusteeCollection Trustees { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(12)]
        Projects ParentProjects { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns a 16-bit status code chosen by the native object, and no managed constants for
        /// it are defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        short SelectForEdit([In] short sFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void ReleaseDoc();

        /// <summary>
        /// The VARIANT_BOOL result is converted to a managed bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool Save([In] short sFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        short ShowProfile([In] short sFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVersion ShowVersionChooserForm([In] short sFlags, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string bstrCaption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        short ShowAccessForm([In] bool bAllowEdits);

        /// <summary>
        /// Only sFlags and bstrPath are required. The four VARIANT arguments can be omitted, and C#
        /// then passes Type.Missing for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVersion CreateVersionFromFile([In] short sFlags, [In] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vAuthor, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vTypist, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vLabel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object vComments);
    }
    [ComImport()]
    [Guid("1CF0DE7A-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier()]
    public interface IProject : IOMErrInfo
    {
        /// <summary>
        /// Get and put share DispId 3, and the setter sends the new name as a BSTR.
        /// </summary>
        [DispId(3)]
        string Name { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
    [DefaultMember("Item")]
    [ComImport()]
    [TypeIdentifier()]
    [Guid("3DC10CF3-EFBD-11D1-8B37-00609775D351")]
    public interface IProjects : IEnumerable
    {
        /// <summary>
        /// The IProject argument is marshaled as an interface pointer, so it must be a COM object
        /// or a managed object the runtime can expose through a COM-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In] [MarshalAs(UnmanagedType.Interface)] IProject pProject);
    }
    [ComImport()]
    [Guid("1CF0DE84-8CAE-11D1-82A2-0060083F9B01")]
    [TypeIdentifier()]
    public interface IQuickRetrieve : IOMErrInfo
    {
        [DispId(2)]
        string ErrText { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Can be read and assigned, and the assigned IDocProfiles is sent to the native object as
        /// an interface pointer.
        /// </summary>
        [DispId(6)]
        IDocProfiles SelectedDocuments { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// sFlags is optional but typed short, so an omitted argument is passed as default 0 rather
        /// than Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        short DisplayModal([In, Optional] short sFlags);
    }
    [TypeIdentifier]
    [Guid("73B59423-B265-11D1-93DD-00A024746293")]
    [ComImport()]
    public interface ITrusteeCollection : IEnumerable
    {
        /// <summary>
        /// Items come back as plain IDispatch objects, so their members can be reached only through
        /// late binding such as dynamic or reflection.
        /// </summary>
        [DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1)]
        int Count { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The group ID goes out as a VARIANT and the rights value as a 32-bit int whose bits are
        /// not defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void AddGroup([In] [MarshalAs(UnmanagedType.Struct)] object vGroupID, [In] int lRights);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void AddPerson([In] [MarshalAs(UnmanagedType.Struct)] object vPersonID, [In] int lRights);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void BeginEdit();

        /// <summary>
        /// The bool argument is marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void FinishEdit([In] bool bSave);
    }
}

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member 'Type_or_Member'
