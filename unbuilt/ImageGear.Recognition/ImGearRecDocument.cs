/*
 * Wraps one recognition-engine document handle. The obsolete static factories open or create it
 * through the shared ImGearRecOutputManager, and the page and save methods forward to the engine
 * with that handle. Dispose and the finalizer both go through CloseFiles, which closes the handle
 * once and deletes any temporary backing file.
 */
using ImageGear.Core;
using System;
using System.IO;

namespace ImageGear.Recognition
{
	public sealed class ImGearRecDocument : ImGearRecSettingsCollectionObjectBase, IDisposable
	{
		private bool bTempFile;

		private string m_strFilePath;

		//The global handle of the document from the recognition engine
		internal IntPtr RecDocument = IntPtr.Zero;

		/// <summary>
		/// Takes ownership of a_DocHandle; a_bTempFile tells CloseFiles whether to delete
		/// a_strFilePath when the document is closed.
		/// </summary>
		internal ImGearRecDocument(RecLicenseKey a_uiLickey, IntPtr a_DocHandle, string a_strFilePath, bool a_bTempFile)
		{
			RecDocument = a_DocHandle;
			m_strFilePath = a_strFilePath;
			bTempFile = a_bTempFile;
			m_LicKey = a_uiLickey;
		}
		[Obsolete("Use ImGearRecOutputManager.OpenDocument instead")]
		public static ImGearRecDocument Open(string dataFilePath)
		{
			if (!ImGearRecCommon.IsAllowed(ImGearRecLicenseFeature.FormattedOutput))
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_OUT_OF_LICENSE, RecLocStrings.GetString(9610), 0);
			}
			if(dataFilePath == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_BAD_PARAMETER, RecLocStrings.GetString(9703), 0);
			}
			IntPtr hDoc = IntPtr.Zero;
			// The handle comes from the shared output manager, and the returned object owns it
			// until CloseFiles releases it.
			RecHelper.CheckError(RecApi.m_pfnRecOpenDocument(ImGearRecOutputManager.RecOutputManager,
				dataFilePath, out hDoc));
			return new ImGearRecDocument(new RecLicenseKey(), hDoc, dataFilePath, false);
		}

		[Obsolete("Use ImGearRecOutputManager.CreateDocument instead")]
		public static ImGearRecDocument Create(string dataFilePath)
		{
			if (!ImGearRecCommon.IsAllowed(ImGearRecLicenseFeature.FormattedOutput))
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_OUT_OF_LICENSE, RecLocStrings.GetString(9610), 0);
			}
			string strFileName;
			bool fTempFlag;
			// A null or empty path makes Path.GetTempFileName create an empty, uniquely named file
			// in the temp folder; fTempFlag marks it for deletion when the document is closed.
			if (null == dataFilePath || "" == dataFilePath)
			{
				strFileName = Path.GetTempFileName();
				fTempFlag = true;
			}
			else
			{
				strFileName = dataFilePath;
				fTempFlag = false;
			}
			IntPtr hrecDocument = IntPtr.Zero;
			RecHelper.CheckError(RecApi.m_pfnRecCreateDocument
				(ImGearRecOutputManager.RecOutputManager,
				strFileName, out hrecDocument, (int)ImGearRecCreateOutputFlags.RECO_CREATE_FLAGS_NONE));
			return new ImGearRecDocument(new RecLicenseKey(), hrecDocument, strFileName, fTempFlag);
		}

		public void Save(string dataFilePath)
		{
			RecHelper.CheckError(RecApi.m_pfnRecDocumentSave
				(m_LicKey.RecEngine, RecDocument, dataFilePath));
		}

		~ImGearRecDocument()
		{
			CloseFiles();
		}
		public void Dispose()
		{
			CloseFiles();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Zeroing RecDocument after closing makes any later call do nothing, so the engine close
		/// and the temp-file delete each happen at most once.
		/// </summary>
		private void CloseFiles()
		{
			if (RecDocument != IntPtr.Zero)
			{
				RecHelper.CheckError(RecApi.m_pfnRecCloseDocument
					(m_LicKey.RecEngine, RecDocument));

				//Deal with the temporary file
				if (bTempFile)
				{
					File.Delete(m_strFilePath);
				}
				RecDocument = IntPtr.Zero;
			}
		}

		public void InsertPage(ImGearRecPage page, int index)
		{
			if(page == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_BAD_PARAMETER, RecLocStrings.GetString(10048), 0);
			}
			RecHelper.CheckError(RecApi.m_pfnRecPageInsert
				(m_LicKey.RecEngine, RecDocument, page.Pagehandle, index));
			// The engine now holds the page's image. Zeroing the handle makes
			// ImGearRecPage.Dispose skip freeing it, because that method frees only a non-zero
			// handle.
			page.Pagehandle = IntPtr.Zero;
		}
		public void UpdatePage(ImGearRecPage page, int index)
		{
			if(page == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERR_BAD_PARAMETER, RecLocStrings.GetString(10048), 0);
			}
			RecHelper.CheckError(RecApi.m_pfnRecPageUpdate
				(m_LicKey.RecEngine, RecDocument, index, page.Pagehandle));
			// As in InsertPage, the page gives up its handle to the document.
			page.Pagehandle = IntPtr.Zero;
		}

		/// <summary>
		/// Page Count
		/// </summary>
		public int PageCount
		{
			get
			{
				int pageCount = 0;
				// The count is read from the engine on every get; nothing is cached.
				RecHelper.CheckError(RecApi.m_pfnRecDocumentGetPageCount
					(m_LicKey.RecEngine, RecDocument, out pageCount));
				return pageCount;
			}
		}

		/// <summary>
		/// Delete a page by index
		/// </summary>
		public void DeletePage(int index)
		{
			RecHelper.CheckError(RecApi.m_pfnRecDeletePage
				(m_LicKey.RecEngine, RecDocument, index));
		}

		/// <summary>
		/// Move a page from one point to another
		/// </summary>
		public void MovePage(int sourceIndex, int destinationIndex)
		{
			RecHelper.CheckError(RecApi.m_pfnRecMoveDocumentPage
				(m_LicKey.RecEngine, RecDocument, sourceIndex, destinationIndex));
		}
	}
}
