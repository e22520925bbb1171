using ImageGear.Core;

namespace ImageGear.Recognition
{
    /// <summary>
    /// Page Statistics
    /// </summary>
    /// <remarks>You should call ImGearRecPage.Recognize() before this statistics can be filled valid values.</remarks>
    public sealed class ImGearRecStatistics : ImGearRecSettingsCollectionObjectBase
	{
		private int charCount;
		private int decompTime;
		private int preProcTime;
		private int readTime;
		private int recognitionTime;
		private int rejectCharCount;
		private int wordCount;
		#region Internal
		/// <summary>
		/// The values stay zero until GetStatistics runs, which Recognize does after it succeeds.
		/// </summary>
		internal ImGearRecStatistics(RecLicenseKey a_uiLickey)
		{
			m_LicKey = a_uiLickey;
		}

		/// <summary>
		/// These values come from the engine's most recent statistics and are not tied to this
		/// page's handle.
		/// </summary>
		internal void GetStatistics()
		{
			ApiTypes.RecRdrStatistics_s recRdrStatistics_s;
			recRdrStatistics_s = default(ApiTypes.RecRdrStatistics_s);
			RecHelper.CheckError(RecApi
				.m_pfnRecPageGetStatistics(m_LicKey.RecEngine, ref recRdrStatistics_s));
			charCount = recRdrStatistics_s.characters;
			decompTime = recRdrStatistics_s.decomp_ms;
			preProcTime = recRdrStatistics_s.preproc_ms;
			readTime = recRdrStatistics_s.read_ms;
			recognitionTime = recRdrStatistics_s.recog_ms;
			rejectCharCount = recRdrStatistics_s.rejected;
			wordCount = recRdrStatistics_s.words;
		}
		#endregion

		/// <summary>
		/// Number of characters recognized.
		/// </summary>
		public int CharCount
		{
			get { return charCount;	}
		}
		/// <summary>
		/// Time it took to decompress.
		/// </summary>
		public int DecompTime
		{
			get { return decompTime; }
		}
		/// <summary>
		/// Time spent pre-processing.
		/// </summary>
		public int PreProcTime
		{
			get { return preProcTime; }
		}
		/// <summary>
		/// Time spend reading image.
		/// </summary>
		public int ReadTime
		{
			get { return readTime; }
		}
		
		/// <summary>
		/// Time spent executing character recognizer.
		/// </summary>
		public int RecognitionTime
		{
			get { return recognitionTime; }
		}

		/// <summary>
		/// Number of character that doesn't make confidence level.
		/// </summary>
		public int RejectedCharCount
		{
			get { return rejectCharCount; }
		}

		/// <summary>
		/// Number of words in the page.
		/// </summary>
		public int WordCount
		{
			get { return wordCount; }
		}
	}
}
