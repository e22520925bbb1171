/*
 * An 8-byte struct whose cby passes target and source to __ExceptionPtrCopy only when target is
 * non-null, and whose cbz passes its pointer to __ExceptionPtrDestroy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr
	{
		[SpecialName]
		public unsafe static void cby(exception_ptr* target, exception_ptr* source)
		{
			if (target != null)
			{
				Module1.__ExceptionPtrCopy((void*)target, (void*)source);
			}
		}

		[SpecialName]
		public unsafe static void cbz(exception_ptr* pointer)
		{
			Module1.__ExceptionPtrDestroy((void*)pointer);
		}
	}
}
