/*
 * Wraps a native PDF engine. The constructor creates the engine handle S, registers resource paths
 * (three numbered Unicode map files, a default map file and a font folder), then initializes the
 * PDF library with the certificate flag. The instance members pass S to the native engine, while
 * the lock, unlock, catch-handling and trusted-certificate members are static and take no handle.
 * Managed exceptions are passed to AR, which reports the native error status when S is set.
 */
using ImageGear.Formats.PDF;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace A
{
	internal class YOC : ImGearPDFObject
	{
		#region Constructor /Destructor
		/// <summary>
		/// The constructor
		/// </summary>
		public YOC(int vCacheSize, string font_path, string unicode_map_path, bool confirm_trusted_certificates)
		{
		 try
		 {
			 // The engine handle is assigned first because every later call in the constructor
			 // passes it.
			 S = CPDFEngine_Create(0, vCacheSize);
			 string p_path = unicode_map_path;
			 // Makes sure the map folder ends with the BVC.B(462) string, so the file names can be
			 // joined by plain concatenation without adding it twice.
			 if (!p_path.EndsWith(BVC.B(462)))
				 p_path += BVC.B(462);

			 // Resource types 0, 1 and 2 each get their own map file, and -1 gets the default map
			 // file.
			 CPDFEngine_AddResourcePath(S,0, p_path + MapFile0);
			 CPDFEngine_AddResourcePath(S,1, p_path + MapFile1);
			 CPDFEngine_AddResourcePath(S,2, p_path + MapFile2);
			 CPDFEngine_AddResourcePath(S,-1, p_path + MapFileDefault);

			 // Trailing backslashes are trimmed from the font folder, so "C:\Fonts\\" is
			 // registered as "C:\Fonts" under type -2.
			 char[] trimchars = { '\\' };
			 string fpath = font_path.TrimEnd(trimchars);
			 CPDFEngine_AddResourcePath(S,-2, fpath);

			 // Library initialization runs only after all resource paths have been registered.
			 SQ(confirm_trusted_certificates);
		 }
		 catch (Exception vException)
		 {
				AR(vException);
		 }
		}
		#endregion

		#region Private Members

		/// <summary>
		/// Every entry point loads from the library named by ImGearPDFObject.Q.
		/// </summary>
		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_GetInitCount")]
		private static extern int CPDFEngine_GetInitCount(IntPtr S);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_GetThreadID")]
		private static extern int CPDFEngine_GetThreadID(IntPtr S);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_Create")]
		private static extern IntPtr CPDFEngine_Create(UInt32 reqTypes, int cacheSize);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_AddResourcePath")]
		private static extern void CPDFEngine_AddResourcePath(IntPtr S, int type, [MarshalAs(UnmanagedType.LPStr)] string path);

    /// <summary>
    /// These file names are appended to the normalized map folder in the constructor.
    /// </summary>
    private static readonly string MapFile0 = BVC.B(465);
    private static readonly string MapFile1 = BVC.B(474);
    private static readonly string MapFile2 = BVC.B(483);
    private static readonly string MapFileDefault = BVC.B(498);

    [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_Delete")]
    private static extern IntPtr CPDFEngine_Delete(IntPtr S);

    [DllImport(ImGearPDFObject.Q, EntryPoint = "CPDF_HandleCatch")]
		private static extern void CPDF_HandleCatch();

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDF_Lock")]
		private static extern void CPDF_Lock();

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDF_Unlock")]
		private static extern void CPDF_Unlock();

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_InitializePDF")]
		private static extern void CPDFEngine_InitializePDF(bool confirm_trusted_certificates, IntPtr S);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_TerminatePDF")]
		private static extern void CPDFEngine_TerminatePDF(IntPtr S);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_AddTrustedCertificate")]
		private static extern void CPDFEngine_AddTrustedCertificate([MarshalAs(UnmanagedType.LPArray)] Byte[] data, int length);

		[DllImport(ImGearPDFObject.Q, EntryPoint = "CPDFEngine_ClearTrustedCertificates")]
		private static extern void CPDFEngine_ClearTrustedCertificates();

		#endregion // Private Members

		#region Public Members

		#region Properties

		/// <summary>
		/// Check count of the PDFEngine initializations.
		/// </summary>
		/// <value>The count value.</value>
		public int GetInitCount
		{
			get
			{
				int  count = 0;
				try
				{
					count = CPDFEngine_GetInitCount(base.S);
				}
				catch(Exception vException)
				{
					AR(vException);
				}
				return count;
			}
		}

		/// <summary>
		/// Check ID of the thread being used.
		/// </summary>
		/// <value>The thread id.</value>
		public int GetThreadID
		{
			get
			{
				int  tid = 0;
				try
				{
					tid = CPDFEngine_GetThreadID(base.S);
				}
				catch(Exception vException)
				{
					AR(vException);
				}
				return tid;
			}
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Deletes the native engine; the base Dispose(true) calls this.
		/// </summary>
		internal override void HC()
		{
			try
			{
				IntPtr result = CPDFEngine_Delete(base.S);
			}
			catch(Exception vException)
			{
				AR(vException);
			}
		}

		/// <summary>
		/// These static wrappers take no handle, so they act on native state that is not tied to
		/// one instance.
		/// </summary>
		internal static void MQ()
		{
			CPDF_HandleCatch();
		}

		internal static void OQ()
		{
			CPDF_Lock();
		}

		internal static void QQ()
		{
			CPDF_Unlock();
		}

		/// <summary>
		/// Initialize the PDF library.
		/// </summary>
		/// <param name="confirm_trusted_certificates">verify certificate</param>
		public void SQ(bool confirm_trusted_certificates)
		{
			try
			{
				CPDFEngine_InitializePDF(confirm_trusted_certificates, base.S);
			}
			catch(Exception vException)
			{
				AR(vException);
			}
		}

		/// <summary>
		/// Terminate the PDF Library.
		/// </summary>
		public void UQ()
		{
			try
			{
				CPDFEngine_TerminatePDF(base.S);
			}
			catch(Exception vException)
			{
				AR(vException);
			}
		}

		/// <summary>
		/// Rebuilds the native trusted list from ImGearPDF.TrustedCertificates: it is cleared
		/// first, so an empty collection leaves the native list empty.
		/// </summary>
		public static void WQ()
		{
			CPDFEngine_ClearTrustedCertificates();
			X509Certificate2Enumerator enumerator = ImGearPDF.TrustedCertificates.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Each certificate is exported in X509ContentType.Cert form and passed as bytes
				// with its length.
				Byte[] b = enumerator.Current.Export(X509ContentType.Cert);
				CPDFEngine_AddTrustedCertificate(b, b.Length);
			};
		}
		#endregion // Methods

		#endregion // Public Members
	}
}
