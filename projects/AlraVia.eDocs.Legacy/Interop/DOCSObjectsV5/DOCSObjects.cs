#pragma warning disable CS1591

namespace Interop.DOCSObjectsV5
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The IDOCSForm interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE86-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDOCSForm : IOMErrInfo
    {
        
        /// <summary>
        /// The name.
        /// </summary>
        /// <returns>
        /// The name.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Name
        {
            // The getter has no managed body: the runtime supplies it, forwards the call to the
            // COM object and converts the returned BSTR into a string. A failing HRESULT from the
            // server is raised as a COMException, not returned.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The type.
        /// </summary>
        /// <returns>
        /// The type.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        short Type
        {
            // The 16-bit SHORT value is returned as is, and the meaning of each number is set by
            // the COM server, not by any enum declared here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;
        }
    }

    /// <summary>
    /// The IDOCSForms interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C47B9C90-9A59-11D2-A1A7-00A024746293")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDOCSForms : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Dispatch ID 0 is the standard default-member ID, so late-bound callers reach this
        /// accessor without naming it. The index travels as a VARIANT, so the server decides
        /// whether it accepts a position, a name or both, and an index it rejects throws a
        /// COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        DOCSForm this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            // Each item comes back as an interface pointer inside a runtime callable wrapper,
            // which holds a COM reference until Marshal.ReleaseComObject is called or it is
            // collected.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    
        /// <summary>
        /// The count.
        /// </summary>
        /// <returns>
        /// The count.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            // Count is a COM call on every access, so a loop condition that reads it calls the
            // server once per iteration. A foreach loop does not need it, because it goes through
            // the GetEnumerator inherited from IEnumerable.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }
    
    /// <summary>
    /// The IDocProfiles interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE88-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDocProfiles : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// This is the same default-member indexer as the forms collection, here returning
        /// profiles. The server interprets the VARIANT index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IProfile this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            // The IProfile is marshaled as an interface pointer, so casting it to another imported
            // interface performs a QueryInterface on the server object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count uses dispatch ID 1, as on the other collections here, so late-bound code can read
        /// the size the same way from each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            // Count is read-only here, and IDocProfiles2 adds the Add method for growing the
            // collection.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }
    
    /// <summary>
    /// The IDocProfiles2 interface.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9A0D0C26-E8B8-4E12-8602-B5ED52E55C27")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IDocProfiles2 : IDocProfiles
    {
        
        /// <summary>
        /// IDocProfiles2 extends the read-only profile collection, so the inherited indexer and
        /// Count still work through it, and DefaultMember names Item as the default member for
        /// reflection and late-bound callers. vItem is passed as a VARIANT, so the server decides
        /// what kind of value it accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vItem);
        
        /// <summary>
        /// The VARIANT_BOOL result becomes a bool, the default bool marshaling for COM interface
        /// methods. A false result and a thrown COMException are separate outcomes, so callers
        /// handle both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool AddToRelated([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vDocument);
    }
    
    /// <summary>
    /// The ILibraries interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EED0EEA0-F17D-11D1-8B37-00609775D351")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ILibraries : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Libraries are indexed under dispatch ID 0, and the server decides what form the VARIANT
        /// index may take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        ILibrary this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            // Each item is an ILibrary wrapper, and from it callers reach forms, profile lookup
            // and creation, and projects.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The count.
        /// </summary>
        /// <returns>
        /// The count.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            // Count has no setter, so the library list cannot be resized through this interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }
    
    /// <summary>
    /// The ILibrary interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE78-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ILibrary : IOMErrInfo
    {
        
        /// <summary>
        /// IApplication resolves within Interop.DOCSObjectsV5 or an enclosing namespace. It cannot
        /// be the V6 IApplication, because that namespace is not imported here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        IApplication Application
        {
            // The result is marshaled as an interface pointer, so casting it to another imported
            // interface performs a QueryInterface on the server object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The name.
        /// </summary>
        /// <returns>
        /// The name.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        string Name
        {
            // Name uses dispatch ID 6 here but 3 on IDOCSForm and IProject and 4 on IProfile.
            // Dispatch IDs are per interface, so late-bound code cannot reuse one across types.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The forms.
        /// </summary>
        /// <returns>
        /// The forms.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        DOCSForms Forms
        {
            // Forms is typed as DOCSForms, not IDOCSForms, but the value is still a server
            // interface pointer wrapped for managed use.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// GetProfile looks up an existing profile from a VARIANT argument, and the server decides
        /// what forms vDoc may take. A failing HRESULT from the lookup is raised as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IProfile GetProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vDoc);
        
        /// <summary>
        /// The form name is marshaled as a BSTR, and a null string reaches the server as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IProfile CreateProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFormName);
        
        /// <summary>
        /// sFlags is a 16-bit SHORT passed by value, and vInfo is a VARIANT whose expected contents
        /// the server defines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IProfile SelectProfileForm([System.Runtime.InteropServices.InAttribute()] short sFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vInfo);
        
        /// <summary>
        /// GetProject resolves a project from a VARIANT argument, as GetProfile does for documents.
        /// The IProject it returns has a writable Name and can be passed to IProjects.Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IProject GetProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProject);
    }
    
    /// <summary>
    /// The IProfile interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE7E-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IProfile : IOMErrInfo
    {
        
        /// <summary>
        /// The err code.
        /// </summary>
        /// <returns>
        /// The err code.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int ErrCode
        {
            // ErrCode and ErrText are read as ordinary properties, separate from the COMException
            // the runtime raises for a failing HRESULT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        /// <summary>
        /// The err text.
        /// </summary>
        /// <returns>
        /// The err text.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ErrText
        {
            // ErrText is returned as a BSTR, and a null BSTR arrives as null, so test it with
            // string.IsNullOrEmpty before use.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The name.
        /// </summary>
        /// <returns>
        /// The name.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string Name
        {
            // Name uses dispatch ID 4 here, not the ID 3 used for Name on IDOCSForm and IProject.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The doc number.
        /// </summary>
        /// <returns>
        /// The doc number.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int DocNumber
        {
            // DocNumber is a 32-bit LONG. Boxed and passed to one of the VARIANT parameters in
            // this file, an int marshals as a VT_I4 VARIANT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;
        }

        /// <summary>
        /// The versions.
        /// </summary>
        /// <returns>
        /// The versions.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        IVersions Versions
        {
            // Versions returns the version collection, which can be enumerated with foreach or
            // indexed through dispatch ID 0 on IVersions.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The current version.
        /// </summary>
        /// <returns>
        /// The current version.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        IVersion CurrentVersion
        {
            // CurrentVersion gives one IVersion wrapper in a single call, without indexing
            // Versions. Casting it to IVersion3 reaches LocalFile, UploadFile and the lock
            // methods, and the cast throws InvalidCastException if the server object does not
            // support that interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The columns.
        /// </summary>
        /// <returns>
        /// The columns.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        Columns Columns
        {
            // Columns is typed as the class Columns, and the value is a server interface pointer
            // wrapped for managed use under dispatch ID 9.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The form name.
        /// </summary>
        /// <returns>
        /// The form name.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FormName
        {
            // FormName is marshaled from a BSTR, the same type ILibrary.CreateProfile takes as its
            // form name argument.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The trustees.
        /// </summary>
        /// <returns>
        /// The trustees.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        TrusteeCollection Trustees
        {
            // Trustees is typed as the class TrusteeCollection rather than ITrusteeCollection, and
            // the value is a server interface pointer wrapped for managed use.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The parent projects.
        /// </summary>
        /// <returns>
        /// The parent projects.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        Projects ParentProjects
        {
            // ParentProjects is typed as Projects. IProjects below declares Add, which takes an
            // IProject such as the one ILibrary.GetProject returns.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both the flags and the result are 16-bit SHORT values, and the server defines what the
        /// bits and return codes mean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        short SelectForEdit([System.Runtime.InteropServices.InAttribute()] short sFlags);
        
        /// <summary>
        /// ReleaseDoc takes and returns nothing, so success shows only as the absence of a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void ReleaseDoc();
        
        /// <summary>
        /// The VARIANT_BOOL result is marshaled to bool, and sFlags is passed through as a SHORT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        bool Save([System.Runtime.InteropServices.InAttribute()] short sFlags);
        
        /// <summary>
        /// Like SelectForEdit, ShowProfile takes and returns 16-bit SHORT values whose codes the
        /// server defines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        short ShowProfile([System.Runtime.InteropServices.InAttribute()] short sFlags);
        
        /// <summary>
        /// bstrCaption is optional, so a C# caller may leave it out. The IVersion result is null if
        /// the server returns no interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IVersion ShowVersionChooserForm([System.Runtime.InteropServices.InAttribute()] short sFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCaption);
        
        /// <summary>
        /// bAllowEdits is marshaled as VARIANT_BOOL, the default for bool parameters on COM
        /// interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        short ShowAccessForm([System.Runtime.InteropServices.InAttribute()] bool bAllowEdits);
        
        /// <summary>
        /// Only sFlags and bstrPath are required. For each of the four trailing optional VARIANTs
        /// left out, C# passes Type.Missing, which reaches the server as a VARIANT marking a
        /// missing parameter. Named arguments let a caller set vComments, for example, without
        /// supplying vAuthor, vTypist or vLabel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IVersion CreateVersionFromFile([System.Runtime.InteropServices.InAttribute()] short sFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAuthor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTypist, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vLabel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vComments);
    }
    
    /// <summary>
    /// The IProject interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE7A-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IProject : IOMErrInfo
    {
        
        /// <summary>
        /// The name.
        /// </summary>
        /// <returns>
        /// The name.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Name
        {
            // Unlike the other Name properties in this namespace, this one also has a setter, so a
            // project's name can be changed through this interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The value is marshaled in as a BSTR under the getter's dispatch ID 3, and a null
            // string is sent as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// The IProjects interface.
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3DC10CF3-EFBD-11D1-8B37-00609775D351")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IProjects : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// IProjects declares no indexer or Count, so its elements are reached with foreach through
        /// the inherited IEnumerable, and DefaultMember names Item only for reflection and
        /// late-bound callers. Add takes an IProject interface pointer, so the argument must
        /// implement IProject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IProject pProject);
    }
    
    /// <summary>
    /// The IQuickRetrieve interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE84-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IQuickRetrieve : IOMErrInfo
    {
        
        /// <summary>
        /// The err text.
        /// </summary>
        /// <returns>
        /// The err text.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ErrText
        {
            // ErrText is read-only error text, marshaled from a BSTR like the profile's ErrText,
            // and a null BSTR arrives as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The selected documents.
        /// </summary>
        /// <returns>
        /// The selected documents.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        IDocProfiles SelectedDocuments
        {
            // The getter and setter share dispatch ID 6, so SelectedDocuments is read-write, and
            // reading it returns the IDocProfiles collection the server object currently holds.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter passes an interface pointer, so the value assigned must implement
            // IDocProfiles. An IDocProfiles2 also qualifies, since it derives from IDocProfiles.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// sFlags is optional and is 0 when a C# caller leaves it out. The server defines the codes
        /// of the SHORT return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        short DisplayModal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] short sFlags);
    }
    
    /// <summary>
    /// The ITrusteeCollection interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("73B59423-B265-11D1-93DD-00A024746293")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface ITrusteeCollection : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Unlike the other collections here, items are typed as object and marshaled as IDispatch,
        /// so callers get late-bound objects whose members they reach through dynamic or
        /// reflection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            // This is the default member under dispatch ID 0, and a null IDispatch from the server
            // arrives as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Count is a 32-bit LONG under dispatch ID 1, as on the other collections.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
        
        /// <summary>
        /// vGroupID travels as a VARIANT, so the server decides what form of identifier it accepts.
        /// lRights is a 32-bit value passed by value, and the server defines its bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AddGroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vGroupID, [System.Runtime.InteropServices.InAttribute()] int lRights);
        
        /// <summary>
        /// AddPerson has the same shape as AddGroup, taking a person identifier instead of a group
        /// one, with the same 32-bit lRights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void AddPerson([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPersonID, [System.Runtime.InteropServices.InAttribute()] int lRights);
        
        /// <summary>
        /// BeginEdit takes no arguments and returns nothing, and FinishEdit below carries the bSave
        /// flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void BeginEdit();
        
        /// <summary>
        /// bSave is marshaled as VARIANT_BOOL. Nothing is returned, so a failure shows only as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void FinishEdit([System.Runtime.InteropServices.InAttribute()] bool bSave);
    }
    
    /// <summary>
    /// The IVersion interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE82-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersion : IOMErrInfo
    {
        
        /// <summary>
        /// The version label.
        /// </summary>
        /// <returns>
        /// The version label.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string VersionLabel
        {
            // The version label is marshaled from a BSTR, and a null BSTR arrives as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The version id.
        /// </summary>
        /// <returns>
        /// The version id.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int VersionID
        {
            // VersionID is a 32-bit LONG under dispatch ID 8, and IVersion3 declares a VersionID
            // with the same ID.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }
        
        /// <summary>
        /// The file path.
        /// </summary>
        /// <returns>
        /// The file path.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FilePath
        {
            // FilePath uses dispatch ID 10, which FilePath on IVersion3 also uses, and is
            // marshaled from a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// pNotify is optional and typed as DocTransferNotify, so a caller may leave it out. The
        /// server defines the meaning of the 32-bit int result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int DownloadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocTransferNotify pNotify);
        
        /// <summary>
        /// The VARIANT_BOOL result is marshaled to bool, so a false result and a COMException are
        /// separate outcomes to check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        bool Delete();
    }
    
    /// <summary>
    /// The IVersion3 interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("16394A5A-0967-4196-967E-50426734AFB8")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersion3 : IVersion2
    {
        
        /// <summary>
        /// The version id.
        /// </summary>
        /// <returns>
        /// The version id.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int VersionID
        {
            // IVersion3 derives from IVersion2 and redeclares VersionID under ID 8, the same ID
            // IVersion uses, so late-bound calls by ID reach the same server member. Early-bound
            // calls through an IVersion3 reference bind to this declaration.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }
        
        /// <summary>
        /// The file path.
        /// </summary>
        /// <returns>
        /// The file path.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FilePath
        {
            // FilePath is redeclared with dispatch ID 10 and BSTR marshaling, matching
            // IVersion.FilePath.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// UploadFile has the same signature as IVersion.DownloadFile, an optional
        /// DocTransferNotify and an int result, under dispatch ID 17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        int UploadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DocTransferNotify pNotify);
        
        /// <summary>
        /// lock version for edit
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool LockVersionForEdit([System.Runtime.InteropServices.InAttribute()] short sFlags);
        
        /// <summary>
        /// unlock version
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        bool UnlockVersion([System.Runtime.InteropServices.InAttribute()] short sFlags);
        
        /// <summary>
        /// IndexerName exposes this indexer as a parameterized property named LocalFile, while C#
        /// code still reads it with brackets on an IVersion3 reference. C# brackets cannot be left
        /// empty, so a caller with no flags passes Type.Missing for the optional vFlags VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LocalFile")]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        string this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFlags]
        {
            // The result is marshaled from a BSTR, so it is null when the server returns a null
            // BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(30)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// The IVersions interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C47B9C92-9A59-11D2-A1A7-00A024746293")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersions : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Versions are indexed under dispatch ID 0, the default member, and the server interprets
        /// the VARIANT index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        IVersion this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            // Each version comes back as an IVersion wrapper. Casting it to IVersion3 reaches more
            // members, and the cast throws InvalidCastException if the object does not support
            // that interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The count.
        /// </summary>
        /// <returns>
        /// The count.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            // Count is read-only under dispatch ID 1, as on the other collections.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
        }
    }
}
