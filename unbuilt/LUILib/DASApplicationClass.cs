/*
 * Declares the managed face of a COM class: ComImport with the Guid makes the runtime create the
 * registered COM object, and each extern method here is forwarded to that object rather than run
 * in .NET. Strings cross as BSTRs, session lookups hand back DASSession interfaces, and events
 * come from the source interface named in ComSourceInterfaces, whose name list is null-separated.
 */
namespace LUILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("6F3DAE0A-9C31-44B8-AC8F-4BCFDBBE9953"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("LUILib._IDASApplicationEvents\x0\0")]
    public class DASApplicationClass : IDASApplication, DASApplication, _IDASApplicationEvents_Event
    {
        // Methods
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Property([In] AppProperties Prop);
        /// <summary>
        /// Shares DispId 3 with get_Property, so the two form one COM property that is read and
        /// written per AppProperties key.
        /// </summary>
        [DispId(3)]
        public virtual extern void set_Property([In] AppProperties Prop, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// The C# defaults (0, empty strings, DlgDefault) let callers omit every argument.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASSession DlgLogon([In] int hwndParent = 0, [MarshalAs(UnmanagedType.BStr), In] string Caption = "", [MarshalAs(UnmanagedType.BStr), In] string Session = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
        /// <summary>
        /// Pwd is in/out, so the BSTR passed in may be replaced by the callee's value on return.
        /// </summary>
        [DispId(5)]
        public virtual extern bool DlgPassword([In, Optional, DefaultParameterValue(0)] int hwndParent, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string Pwd, [MarshalAs(UnmanagedType.BStr), In] string Prompt = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
        [DispId(6)]
        public virtual extern void RunSessionConfig([MarshalAs(UnmanagedType.BStr), In] string Params = "", [In] bool bWait = false);
        [DispId(8)]
        public virtual extern void WriteLog([MarshalAs(UnmanagedType.BStr), In] string LogText, [In] LogLevels Level = LogLevels.LogInfo);
        [DispId(9)]
        public virtual extern int GetLockCount();
        [DispId(10)]
        public virtual extern int OpenHttpSession();
        [DispId(11)]
        public virtual extern void CloseHttpSession();
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASSession GetDASSession([Out, In, MarshalAs(UnmanagedType.BStr)] ref string Session, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string User, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
        /// <summary>
        /// Unlike GetDASSession, the three ref values marshal as VARIANTs rather than BSTRs, and
        /// they still travel in both directions.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASSession GetDASSession2([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Session, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object User, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Pwd, [In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
        /// <summary>
        /// FHidden keeps this member out of type-library browsers, and all four BSTRs are in/out.
        /// </summary>
        [DispId(15), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool GetSessionInfo([MarshalAs(UnmanagedType.BStr), Out, In] ref string pServer, [MarshalAs(UnmanagedType.BStr), Out, In] ref string pUsername, [MarshalAs(UnmanagedType.BStr), Out, In] ref string pPassword, [MarshalAs(UnmanagedType.BStr), In, Out] ref string pSessionId);
        [DispId(0x10)]
        public virtual extern bool StartDASClient();
    }
}
