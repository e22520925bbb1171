namespace A {
	using ImageGear.Core;
	using ImageGear.Formats;

	// $Workfile: KY.cs $: implementation of the KY class

	/**
	 * @class <CODE>KY</CODE> holds the page offsets and the metadata of a
	 * multi-page file.
	 */

	internal abstract class KY
	{
		protected ImGearMetadataTree mgearmetadata;
		protected int[] aMetadataOptions;

	/**
	 * Constructs <CODE>KY</CODE> object.
	 */
		protected KY () {}
		public int L
		{
			get
			{
				// Throws NullReferenceException if the derived class has not filled the array.
				return (int)aMetadataOptions.GetLength(0);
			}
		}
		public int M(int page)
		{
			// Both bounds are checked before indexing, so a bad page gives an ImageGear error code
			// instead of IndexOutOfRangeException. With 3 pages, page 3 gives PAGE_NOT_PRESENT and
			// page -1 gives PARAMETER_HAS_INVALID_VALUE.
			if (page >= L)
                ImGearException.ThrowError(ImGearErrorCodes.PAGE_NOT_PRESENT, "KY.PageOffset - invalid page number", page, L);
			if(page < 0)
			ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "KY.PageOffset - incorrect page number", page);
			return aMetadataOptions[page];
		} 
		public ImGearMetadataTree N
		{
			get
			{
				return mgearmetadata;
			}
			set
			{
				mgearmetadata = value;
			}
		}
	}
}
