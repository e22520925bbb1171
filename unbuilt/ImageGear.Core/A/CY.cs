namespace A {
	using ImageGear.Core;
	using ImageGear.Formats;

	// $Workfile: CY.cs $: implementation of the CY class

	internal class CY
	{

	/**
	 * @class <CODE>CY</CODE> is used for holding the metadata of a page
	 * in a multi-page file.
	 */
		public ImGearMetadataHead AgearmetadataOptions;
		/// <summary>
		/// Stays null when the parameterless constructor is used; the tree constructor fills only
		/// the other field.
		/// </summary>
		public ImGearMetadataHead BgearmetadataHead;

	/**
	 * Constructs <CODE>CY</CODE> object and initializes its agearmetadataOptions
	 * and bgearmetadataHead to null.
	 */ 
		public CY() 
		{ 
			AgearmetadataOptions = null;
			BgearmetadataHead = null;
		}
		// returns <CODE>Clone</CODE> of <CODE>ImGearMetadataTree</CODE>
	/**
	 * Constructs <CODE>CY</CODE> object and initializes its agearmetadataOptions.
	 * @param <CODE>ImGearMetadataTree</CODE> tree - A tree of
	 * metadata corresponding to the page in a multi-page file.
	 * @param <CODE>ImGearMetadataFormats</CODE> format - Format of the metadata
	 * for a page in a multi-page file.
	 * */	
		public CY(ImGearMetadataTree tree, ImGearMetadataFormats format)
		{
			ImGearMetadataHead head = new ImGearMetadataHead(format);
			// The tree is cloned, so later edits to the caller's tree do not reach the metadata
			// held here, and edits made through this head do not reach the caller's tree.
			head.Child = tree.Clone(); 
			AgearmetadataOptions = head;
		}
	}
}
