/*
 * Wraps a native appearance object from igPDF25nu.dll, created from a factor and bounds, whose
 * handle is kept in S and passed to every native call. Text is added through BeginText,
 * AddTextItem and EndText, and WriteTo appends the object's serialized content to a caller's
 * string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using ImageGear.Formats.PDF;

namespace A
{
	internal class PdfAppearance : ImGearPDFObject
	{
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_Create")]
		private static extern IntPtr NativeCreate([In] double factor, [In] ImGearPDFFixedRect bounds);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_Delete")]
		private static extern void NativeDelete(IntPtr handle);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_BeginText")]
		private static extern void NativeBeginText(IntPtr handle);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_AddTextItem")]
		private static extern void NativeAddTextItem(IntPtr handle, IntPtr item, IntPtr resources, [MarshalAs(UnmanagedType.LPStr)] string fontName, [MarshalAs(UnmanagedType.LPStr)] string text, float fontSize, int mode, byte red, byte green, byte blue);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_EndText")]
		private static extern void NativeEndText(IntPtr handle);

		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFAppearance_WriteTo")]
		private static extern int NativeWriteTo(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer);

		public PdfAppearance(double factor, ImGearPDFFixedRect bounds)
		{
			S = NativeCreate(factor, bounds);
		}

		internal override void HC()
		{
			try
			{
				// Any exception from the native delete is swallowed, so this method never throws.
				NativeDelete(S);
			}
			catch (Exception)
			{
			}
		}

		public void BeginText()
		{
			try
			{
				NativeBeginText(S);
			}
			catch (Exception ex)
			{
				AR(ex);
			}
		}

		public void AddTextItem(EPC item, ImGearPDFBasDict resources, string fontName, string text, float fontSize, int mode, byte red, byte green, byte blue)
		{
			try
			{
				// A null item or resources throws NullReferenceException here, which is caught and
				// handed to AR.
				NativeAddTextItem(S, item.S, resources.S, fontName, text, fontSize, mode, red, green, blue);
			}
			catch (Exception ex)
			{
				AR(ex);
			}
		}

		public void EndText()
		{
			try
			{
				NativeEndText(S);
			}
			catch (Exception ex)
			{
				AR(ex);
			}
		}

		public void WriteTo(ref string content)
		{
			try
			{
				// The first call, with a null buffer, returns a length used as the builder's
				// capacity, for example 120.
				StringBuilder stringBuilder = new StringBuilder(NativeWriteTo(S, null));
				NativeWriteTo(S, stringBuilder);
				// Appends rather than replaces, so a null content becomes just the written text.
				content += stringBuilder.ToString();
			}
			catch (Exception ex)
			{
				AR(ex);
			}
		}
	}
}
