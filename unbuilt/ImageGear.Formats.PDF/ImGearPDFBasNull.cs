using System;
using System.Runtime.InteropServices;
namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// Represents a Null object in the ImGearPDE and ImGearPDF classes. The Null object is a class
	/// that does not instance a C class but represents one.
	///	<para>Requirements:</para>
	///	<para>Class level:	ImGearPDFLicense</para>
	///	<para>DLL:			igPDF25nu.dll</para>
	/// </summary>
	public sealed class ImGearPDFBasNull : ImGearPDFBasObj
	{	
		// Function call used to create a NULL object.
		[DllImport("igPDF25nu.dll")]
		private static extern IntPtr CCosNull_Create();

		// Constructors and Destructors
		internal ImGearPDFBasNull(IntPtr handle)
		{
			// Wraps an existing native null handle.
			S = handle;
		}

		/// <summary>
		/// Generates a NULL object that has a value that is always empty.
		/// </summary>
		public ImGearPDFBasNull()
		{
			// Each call creates a separate native null object; instances are not shared.
			try{S = CCosNull_Create();}catch(Exception e){this.AR(e);} 
		}
	}
}
