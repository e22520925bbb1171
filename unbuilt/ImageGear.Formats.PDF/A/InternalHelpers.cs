/*
 * Wraps two native calls: one builds an ImGearPDEGraphicState from the library's default graphic
 * state, the other evaluates a native function handle on a float array; both swallow exceptions
 * and return null on failure.
 */
using System;
using System.Runtime.InteropServices;

namespace A
{
	using ImageGear.Formats.PDF;

    //This class contains methods to help manipulate or convert data to make it compatible with the underlying C dlls.
    internal class InternalHelpers : ImGearPDFObject
	{
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEGeneral_GetDefaultGState([In, Out] PRC pGState);
        
        [DllImport("igPDF25nu.dll")]
        private static extern void CPDEGeneral_ApplyFunction(IntPtr hFunction, [MarshalAs(UnmanagedType.LPArray)] float[] pInput, [MarshalAs(UnmanagedType.LPArray)] float[] ppOutput);

		public InternalHelpers()
		{
		}

		internal override void HC()
		{
		}

		// Convenience function
		public static ImGearPDEGraphicState GetDefaultGraphicState()
		{
			ImGearPDEGraphicState graphicState = null;
			try
			{
				PRC pGState = new PRC();
				// The native call fills pGState in place, so it must run before the wrapper is
				// constructed from it.
				CPDEGeneral_GetDefaultGState(pGState);
				graphicState = new ImGearPDEGraphicState(pGState);
			}
			catch (Exception)
			{
			}
			return graphicState;
		}

        internal static System.Single[] ApplyFunction(System.IntPtr function, System.Single[] input)
        {
			float[] output = null;
			try
			{
				// The output buffer has a fixed 16 slots; any slot the native call does not write
				// stays NaN.
				output = new float[16];
				for (int i = 0; i < 16; i++)
				{
					output[i] = Single.NaN;
				}
				CPDEGeneral_ApplyFunction(function, input, output);
			}
			catch (Exception)
			{
				// Returns null rather than a partly filled array.
				output = null;
			}
			return output;
        }
    }
}
