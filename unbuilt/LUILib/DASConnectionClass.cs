/*
 * Wraps a COM connection object created from the Guid, and each extern call is dispatched to that
 * object. Events arrive through _IDASConnectionEvents. Strings go as BSTRs, AcceptTypes as a
 * SAFEARRAY and the Post body as a VARIANT.
 */
namespace LUILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("LUILib._IDASConnectionEvents\x0\0"), Guid("CA724F0E-08B1-41C1-A841-A8AD3812363B")]
    public class DASConnectionClass : IDASConnection, DASConnection, _IDASConnectionEvents_Event
    {
        [DispId(12)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        public virtual extern string[] get_AcceptTypes();
        /// <summary>
        /// Forms one property with get_AcceptTypes through the shared DispId 12, and the array is
        /// passed by ref as a SAFEARRAY of BSTR.
        /// </summary>
        [DispId(12)]
        public virtual extern void set_AcceptTypes([MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR), In] ref string[] pVal);
        [DispId(15)]
        public virtual extern void Download([MarshalAs(UnmanagedType.BStr), In] string Destination);
        [DispId(0x15)]
        public virtual extern void Get();
        [DispId(0x17)]
        public virtual extern void Cancel();
        /// <summary>
        /// Data is marshalled as a VARIANT, so it is not limited to a string. Headers has no In
        /// attribute, but as a by-value BSTR it still travels only one way.
        /// </summary>
        [DispId(0x18)]
        public virtual extern void Post([MarshalAs(UnmanagedType.Struct)] object Data, [MarshalAs(UnmanagedType.BStr)] string Headers);
        [DispId(0x19)]
        public virtual extern void Upload([MarshalAs(UnmanagedType.BStr), In] string File);
        [DispId(0x1a)]
        public virtual extern bool Authorise();
        /// <summary>
        /// bGetXML is true when the argument is omitted.
        /// </summary>
        [DispId(0x1b)]
        public virtual extern void SendRequest([In] bool bGetXML = true);
        [DispId(0x21)]
        public virtual extern void UrlAppend([MarshalAs(UnmanagedType.BStr), In] string Part);
        [DispId(0x22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateAuthenticationHeader();
        [DispId(0x23)]
        public virtual extern void UsePostFormData([MarshalAs(UnmanagedType.Interface)] LUILib.PostFormData pPFD);
        [DispId(0x24)]
        public virtual extern void AddAuthenticationHeader([MarshalAs(UnmanagedType.BStr), In] string Header);
    }
}
