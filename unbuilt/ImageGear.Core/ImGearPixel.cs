/*
 * Holds one pixel's channel values in a typed array chosen from the bits per channel. The type
 * code from ImGearCommon.GetChannelDataTypeFromBitsPerChannel selects byte, short or int storage.
 * The indexer widens reads to int and narrows writes by a cast. Clone copies the values, while
 * Create shares the source's array.
 */
using System;

namespace ImageGear.Core
{
	/// <summary>
	/// Contains pixel info.
	/// </summary>
	public sealed class ImGearPixel  : ICloneable
	{
		#region Public API
		
		public ImGearPixel(int channelCount, int bitsPerChannel) 
		{
			_paraBufferChannelType = ImGearCommon.GetChannelDataTypeFromBitsPerChannel(bitsPerChannel);

			// Only codes 8, 16 and 32 get an array; any other code leaves _arrayChannels null.
			switch(this._paraBufferChannelType)
			{  
				case 8:  this._arrayChannels = new byte[channelCount];  break;
				case 16: this._arrayChannels = new short[channelCount]; break;
				case 32: this._arrayChannels = new int[channelCount];   break;
				default: this._arrayChannels = null; break;
			} // switch
			this.bitsPerChannel = bitsPerChannel;
		} // ImGearPixel()

		public Int32 ChannelCount
		{
			get
			{
				return this._arrayChannels.Length;
			} // get
		} // channelCount

		public Int32 BitsPerChannel
		{
			get
			{
				return bitsPerChannel;
			} // get
		} // bitsPerChannel

		public Int32 this[Int32 index] 
		{ 
			get 
			{	
				// Out-of-range reads return 0 rather than failing.
				if ((index >= 0) && (index < this._arrayChannels.Length))
				{
					switch (this._paraBufferChannelType)
					{
						case 8:  return ((byte[])(this._arrayChannels))[index]; 
						case 16: return ((short[])(this._arrayChannels))[index];
						case 32: return ((int[])(this._arrayChannels))[index];
						default: return 0;
					} // switch 
				} // if
				else
				{
					return 0;
				} // else
			} // get
			set 
			{ 
				if (index < 0 || index >= this._arrayChannels.Length)
				{
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "index", index); 
				} // if

				switch (this._paraBufferChannelType)
				{
					case 8:  ((byte[])(this._arrayChannels))[index]  = (byte)value; break;
					// The cast keeps only the low 16 bits, so writing 40000 reads back as -25536.
					case 16: ((short[])(this._arrayChannels))[index] = (short)value;break;
					case 32: ((Int32[])(this._arrayChannels))[index] = value;       break;
				} // switch 

			} // set
		} // this[]
		#endregion

		#region ICloneable Members

		object ICloneable.  Clone() 
		{  
			return Clone();
		} // Clone()

		/// <summary>Creates a copy of this object. </summary>
		public ImGearPixel Clone() 
		{
			// The copy gets a fresh array of the same length and type before the values are copied
			// in.
			ImGearPixel  result = new ImGearPixel(this._arrayChannels.Length, this.bitsPerChannel);
			Array.Copy(this._arrayChannels, 0, result._arrayChannels, 0, this._arrayChannels.Length);
		  
			return result;
		} // Clone()

		#endregion

		#region internal functions

		/// <summary>
		/// Takes the source's array reference, not a copy, so writes through either pixel appear in
		/// both.
		/// </summary>
		internal void Create(ImGearPixel source)
		{
			_arrayChannels  		= source._arrayChannels;  
			bitsPerChannel  		= source.bitsPerChannel;  
			_paraBufferChannelType  = source._paraBufferChannelType;
		} // Create(...)

		/// <summary>
		/// Returns the storage type code, not the bits per channel passed to the constructor.
		/// </summary>
		internal int bpc
		{
			get
			{
				return _paraBufferChannelType;
			} // get
		} // bpc

		#endregion

		#region Private members

		internal System.Array _arrayChannels;           // contains pixel channels
		private int bitsPerChannel;                     // bpc recrived in contructor
		private int _paraBufferChannelType;          // internal index of channel buffer type

		#endregion
	} // ImGearPixel
} // ImageGear.Core
