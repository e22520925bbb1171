/*
 * Declares COM interop interfaces for a session object: IBCSession exposes only the string SID as
 * its default dispatch member, and IBCSession2 extends it by redeclaring SID and adding LogonEx.
 */
namespace Interop.DECoreLibV5
{
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System;

    [ ComImport, DefaultMember("SID"), Guid("77B81363-80E9-11D1-BE41-00A02479BD73") ]
    public interface IBCSession
    {
        [ DispId(0) ]
        string SID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }
    }

    [ ComImport, Guid("B17A2F99-14C9-4130-B5F9-205567CAB9C4"), DefaultMember("SID") ]
    public interface IBCSession2 : IBCSession
    {
        [ DispId(0) ]
        new string SID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; }

        [ DispId(6) ]
        void LogonEx();
    }
}

#pragma warning restore 1591
