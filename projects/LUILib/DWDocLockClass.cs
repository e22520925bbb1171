/*
 * Declares a runtime-callable wrapper for a creatable COM document-lock object. Each extern method
 * forwards to it through IDWDocLock, and the DispIds fix the identifiers that late-bound callers
 * dispatch on.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
	/// <summary>
	/// Constructing this class creates the COM object registered under the Guid below.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("92F2C421-AF68-409A-B94B-73E625A78A3A")]
	public class DWDocLockClass : IDWDocLock, DWDocLock
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool LockDoc();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern bool UnlockDoc();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void ResetObject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void GetLockInfo();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern bool IsMyLock();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern bool IsMyMachine();
	}
}
