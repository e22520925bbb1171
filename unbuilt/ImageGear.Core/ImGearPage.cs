using System;

namespace ImageGear.Core
{
	/// <summary>Transparency information</summary>
	public class ImGearTransparency
	{
		/// <summary>Transparent color</summary>
		public IImGearRGBQuad DisplayColor;

		/// <summary>
		/// Reserved is left as the default of ImGearRGBQuad.
		/// </summary>
		public ImGearTransparency(byte redDisplayColor, byte greenDisplayColor, byte blueDisplayColor)
		{
			DisplayColor = new ImGearRGBQuad();
			DisplayColor.Red = redDisplayColor;
			DisplayColor.Green = greenDisplayColor;
			DisplayColor.Blue = blueDisplayColor;
		}
	} // class ImGearTransparency

	public abstract class ImGearPage : ICloneable
	{
		private ImGearDIB _dib = null;
		private ImGearDocument _document = null;
		private ImGearMetadataHead _metadataHead;
		/// <summary>
		/// Null means the page has no transparent colour.
		/// </summary>
		public  ImGearTransparency Transparency = null;
		internal object _userData = null;

		#region Properties
		
		/// <summary>DIB object associated with this page</summary>
		public ImGearDIB DIB
		{
			get { return _dib; }
		}

		/// <summary>DIB object associated with this page</summary>
		internal ImGearDIB InternalDIB
		{
			set { _dib = value; }
		}

		/// <summary>Metadata head object containing metadata associated with this page</summary>
		public ImGearMetadataHead Metadata
		{
			get { return _metadataHead; }
		}

		/// <summary>Page orientation object</summary>
		public IImGearOrientation Orientation = new ImGearOrientation(ImGearOrientationModes.TOP_LEFT);

		/// <summary>
		/// Document object associated with this page.
		/// </summary>
		public ImGearDocument Document
		{   
			get
			{
				return _document;
			}
		}

		#endregion

		#region Constructors

		abstract public ImGearPage Clone();

		object ICloneable.Clone()
		{	// Returns copy of an object. 
			return Clone();
		}

		protected ImGearPage(int width, int height, ImGearColorSpace colorSpace, int[] channelDepths, bool allocatePixels)
		{
			// With allocatePixels false, the DIB is created without its pixel buffer.
			_dib = ImGearDIB.Create(width, height, colorSpace, channelDepths, allocatePixels);
			_metadataHead = new ImGearMetadataHead();
		} // ImGearPage( int width, int height, ... )

		internal ImGearPage(ImGearDIB dib)
		{ // makes new copy of dib (it can be changed by reference after)
			_dib = dib.Clone();
			_metadataHead = new ImGearMetadataHead();
		} // ImGearPage( ImGearDIB dib )

		//--------------------------------------------------------------------------
		// Internal
		//--------------------------------------------------------------------------
		internal ImGearPage()
		{
			_metadataHead = new ImGearMetadataHead();
		} // ImGearPage(...)

		/// <summary>
		/// Takes dib, metadataHead and orientation by reference without cloning, so later changes
		/// through the caller's references show up in this page.
		/// </summary>
		internal ImGearPage(ImGearDIB dib, ImGearMetadataHead metadataHead, IImGearOrientation orientation)
		{
			_dib = dib;
			_metadataHead = metadataHead;
			Orientation = orientation;
		} // ImGearPage(...)


		#endregion

		#region Document

		/// <summary>
		/// A page may belong to only one document at a time. ResetDocument must run before it is
		/// assigned again.
		/// </summary>
		internal virtual void SetDocument(ImGearDocument document)
		{
			if (_document != null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.OWNER_ALREADY_ASSIGNED);                       
			}
			_document = document;
		} // SetDocument( ImGearDocument document )

		/// <summary>
		/// Throws if no owner is set, so calling reset twice is an error.
		/// </summary>
		internal virtual void ResetDocument()
		{
			if (_document == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.OWNER_NOT_ASSIGNED);                       
			}   
			_document = null;
		} // ResetDocument()

		#endregion

		#region Capabilities

		internal virtual bool InternalSupportsTransparency()
		{
			return true;
		} // InternalSupportsTransparency()

		internal virtual bool InternalSupportsResolution()
		{
			return true;
		} // InternalSupportsResolution()

		/// <summary>
		/// The base page supports no pixel access. Derived pages override this.
		/// </summary>
		internal virtual bool InternalSupportsPixel(PixelBuffer buffer, int x, int y, int bufSize)
		{
			return false;
		} // InternalSupportsPixel(...)


		#endregion
	} // class ImGearPage

} // ImageGear.Core
