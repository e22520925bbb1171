namespace ImageGear.Core {
	/// <summary>
	/// Specifies a typed multi-channel lookup table that has explicit
	/// Red, Green, and Blue lookup channels.
	/// </summary>
	/// 
	/// <see cref="T:ImageGear.Core.ImGearLUT"/>
	public class ImGearRGBLUT: ImGearMultichannelLUT {
		/// <summary>
		/// Create a RGB lookup table.
		/// </summary>
		/// 
		public ImGearRGBLUT() : base(3) { }

		/// 
		/// <summary>
		/// Create a RGB lookup table.
		/// </summary>
		public ImGearRGBLUT(int inputDepth, int outputDepth)
			: base(3, inputDepth, outputDepth) {
		}

		//

		// Properties
		//

		/// 
		/// <summary>
		/// Specifies the lookup table to be used on red channel.
		/// </summary>
		/// 
		/// <remarks>Notifies the application whenever a new ImGearLUT object is
		/// referenced and assigned to this property.
		/// </remarks>
		///
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		/// 
		/// <see cref="E:ImageGear.Core.ImGearMultichannelLUT.PropertyChanged"/>
		public ImGearLUT RedLUT { get { return this[0]; } set { this[0] = value; } }

		/// <summary>
		/// Specifies the lookup table to be used on green channel.
		/// </summary>
		/// <remarks>Notifies the application whenever a new ImGearLUT object is
		/// referenced and assigned to this property.</remarks>
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		public ImGearLUT GreenLUT {
			// Channel 0 is red, channel 1 is green, and channel 2 is blue, matching the order of
			// slots in the base array.
			get { return this[1]; }
			// Assigning goes through the base indexer, so replacing the instance raises
			// PropertyChanged.
			set { this[1] = value; }
		}

		/// 
		/// <summary>
		/// Specifies the lookup table to be used on blue channel.
		/// </summary>
		/// 
		/// <remarks>Notifies the application whenever a new ImGearLUT object is
		/// referenced and assigned to this property.
		/// </remarks>
		///
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		public ImGearLUT BlueLUT {
			// Blue is the last slot. Both constructors create exactly three channels.
			get { return this[2]; }
			set { this[2] = value; }
		}
	}
}
