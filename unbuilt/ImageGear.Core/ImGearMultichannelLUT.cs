using System;
using System.ComponentModel;
using A;

namespace ImageGear.Core {
	/// <summary>
	/// Specifies a multi-channel lookup table that holds one
	/// lookup table per channel.
	/// </summary>
	/// 
	/// <remarks>
	/// Please review ImGearLUT for more detail about the various types of lookup table objects
	/// that can be assigned to this instance.
	/// </remarks>
	/// 
	/// <see cref="T:ImageGear.Core.ImGearLUT"/>
	/// <see cref="T:ImageGear.Core.ImGearRGBLUT"/>
	/// 
	public class ImGearMultichannelLUT : ICloneable, INotifyPropertyChanged {
		/// <summary>
		/// Specifies the <see cref="T:ImageGear.Core.ImGearLUT"/> objects
		/// referenced by this instance.
		/// </summary>
		/// 
		protected ImGearLUT[] luts_;

		/// <summary>
		/// Create an instance of ImGearMultichannelLUT with one or more ImGearLUT
		/// entries. Allows polymorphic lookup tables to be dynamically managed.
		/// </summary>
		/// 
		/// <param name="channelCount">Specifies the number of channels that this
		/// instance supports.</param>
		///
		public ImGearMultichannelLUT(int channelCount) {
			// Every slot starts as null until a table is assigned. Clone keeps null slots as null.
			luts_ = new ImGearLUT[channelCount];
		}

		/// <summary>
		/// Create an instance of ImGearMultichannelLUT by specifying input and
		/// output bit depths. All LUT channels are created as full LUT type.
		/// </summary>
		/// 
		/// <param name="channelCount">Specifies the number of channels that this
		/// instance supports.</param>
		/// <param name="inputDepth">Specifies the depth in bits of input values utilized by this instance.</param>
		/// <param name="outputDepth">Specifies the depth in bits of output values utilized by this instance.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">
		/// An IG_ERROR_PARAMETER_HAS_INVALID_VALUE is generated if the depths are
		/// not supported by <see cref="T:ImageGear.Core.ImGearFullLUT"/>.</exception>
		///
		public ImGearMultichannelLUT(int channelCount, int inputDepth, int outputDepth) {
			// Every channel gets its own unsigned full table, so the channels can be edited
			// independently.
			luts_ = new ImGearLUT[channelCount];
			for (int i = 0; i < channelCount; i++) {
				luts_[i] = new ImGearFullLUT(inputDepth, false, outputDepth, false);
			}
		}

		/// <summary>
		/// Occurs when a lookup table property value is changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the <see cref="E:ImageGear.Core.ImGearMultichannelLUT.PropertyChanged"/> event.
		/// </summary>
		protected void OnPropertyChanged(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }

		/// <summary>
		/// Provides a software indexer for querying the lookup table of a channel.
		/// </summary>
		/// 
		/// <param name="index">Specifies the index of the channel whose lookup
		/// table is retrieved.</param>
		/// 
		/// <value>Returns the lookup table of the channel.</value>
		/// 
		public ImGearLUT this[int index] {
			get { return luts_[index]; }
			set {
						// This compares by reference, so assigning the same instance again raises
						// no event. Changes inside a channel's table are not forwarded to this
						// event.
						if (luts_[index] != value)
							{luts_[index] = value;
							OnPropertyChanged(UFB.B(16708));}
					}
		}

		//

		// The Clone method and IClonable implementation
		//

		object ICloneable.Clone() {
			// The explicit interface member forwards to the typed Clone.
			return Clone();
		}

		/// <summary>
		/// Returns a deep copy of the current instance.
		/// </summary>
		/// <returns>An identical deep copy of the current instance.</returns>
		/// 
		public ImGearMultichannelLUT Clone() {
			// Each channel table is cloned separately, so the copy shares no table with the
			// source.
			ImGearMultichannelLUT lut = new ImGearMultichannelLUT(ChannelCount);
			for (int i = 0; i < ChannelCount; i++)
				lut[i] = luts_[i] == null ? null : luts_[i].Clone();
			return lut;
		}

		//

		// Properties
		//

		/// <summary>
		/// Specifies the number of channels in the current lookup table instance.
		/// </summary>
		public int ChannelCount { get { return luts_.Length; } }
	}
}
