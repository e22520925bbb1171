/*
 * Declares the same two COM session interfaces, with the same GUIDs as the V5 namespace, except
 * that IBCSession2 here only redeclares SID as the default member and has no LogonEx.
 */
namespace Interop.DECoreLibV6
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
    }
}
