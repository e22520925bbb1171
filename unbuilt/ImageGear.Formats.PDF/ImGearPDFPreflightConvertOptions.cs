using System;
using System.Runtime.InteropServices;
using ImageGear.Core;
using System.IO;
using System.Reflection;

namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// Specifies the options used during PDF preflight file conversions.
	/// </summary>
	public sealed class ImGearPDFPreflightConvertOptions : ImGearPDFObject
	{
		#region ImageGear Internal Methods
		/// <summary>
		/// Constructs an ImGearPDFPreflightConvertOptions.
		/// </summary>
		public ImGearPDFPreflightConvertOptions(ImGearPDFPreflightProfile profile, int startPage, int pageCount) :base()
		{
			// Any failure here goes to igError, so the rest of the setup is skipped and the
			// profile may stay unset.
			try {
				handle = CPDFPreflight_CreateConversionOptions(profile, startPage, pageCount);

				// Falls back to a profile file next to the assembly only when the manager has no
				// RGB profile. If both are missing, OutputIntentColorProfile stays null and
				// ColorFixup does nothing.
				ImGearColorProfile cp = ImGearColorProfileManager.RgbProfile;
				if(cp == null)
					cp = CreateCp();

				this.OutputIntentColorProfile = cp; //Set default output intent color profile
				this.Profile = profile;
			}
			catch ( Exception e ) {
				igError(e);
			}
		}
		#endregion // Internal Methods
		#region ImageGear Public Properties
		/// <summary>
		/// Provides access to an ImageGear color profile that will be used
		/// during the conversion of the PDF file.
		/// Defaults to the RGB profile of the color profile manager.
		/// </summary>
		public ImGearColorProfile OutputIntentColorProfile {
			set {
				fOutputIntentColorProfile = value;
			}
			get {
				return fOutputIntentColorProfile;
			}
		}

		/// <summary>
		/// Provides access to the ImGearPDFPreflightProfile.
		/// </summary>
		internal ImGearPDFPreflightProfile Profile {
			set {
				fProfile = value;
			}
			get {
				return fProfile;
			}
		}
		#endregion // ImageGear Public Properties

		#region Miscelaneous
		private ImGearColorProfile CreateCp()
		{
			// The loaded profile is cached in a static field and shared by every instance. Each
			// call retries the load until one succeeds.
			if (null != cp)
				return cp;
			string fileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), A.BVC.B(4575));
			if (!File.Exists(fileName))
				return null;

			// Any load failure is swallowed and null is returned, so a missing or bad file only
			// turns off the default output intent.
			try {
				using (FileStream fs = File.OpenRead(fileName))
				cp = new ImGearColorProfile(fs);
			}
			catch (ImGearException) {
			}
			catch (IOException) {
			}
			catch (Exception) {
			}
			return cp;
		}

		/// <summary>
		/// Frees the native conversion options that the constructor created.
		/// </summary>
		internal override void igDelete()
		{
			CPDFPreflight_DeleteConversionOptions(handle);
		}
		#endregion

		#region Private Methods
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "1")]
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_CreateConversionOptions")]
		static private extern IntPtr CPDFPreflight_CreateConversionOptions(ImGearPDFPreflightProfile profile, int startPage, int pageCount);

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "0")]
		[DllImport("igPDF25nu.dll", EntryPoint = "CPDFPreflight_DeleteConversionOptions")]
		static private extern void CPDFPreflight_DeleteConversionOptions(IntPtr handle);
		#endregion

		#region Instance Variables
		private ImGearPDFPreflightProfile fProfile;
		private ImGearColorProfile fOutputIntentColorProfile;
		static private ImGearColorProfile cp;
		#endregion

	}

}
