using ImageGear.Processing;
using A;

namespace ImageGear.Core {
	/// 
	/// <summary>
	/// Specifies a lookup table that cannot be interpolated.
	/// </summary>
	/// 
	/// <remarks>
	/// Use ImGearFullLUT when the shape of the lookup table is not
	/// mathematically predictable. Every input value has its own entry
	/// in the table.
	/// </remarks>
	/// 
	public class ImGearFullLUT : ImGearLUT {
		/// <summary>
		/// Stores the lut values inside the table.
		/// </summary>
		public System.Array Table;

		/// <summary>
		/// The depths and signedness are fixed at construction. The table size and entry width are
		/// derived from them.
		/// </summary>
		private int inputDepth_;
		private int outputDepth_;
		private bool inputIsSigned_;
		private bool outputIsSigned_;

		/// <summary>
		/// This is derived from the output depth and chooses which array type Table holds. Every
		/// indexer casts Table to match it.
		/// </summary>
		private int entryBits_;           // 8, 16, or 32
		/// <summary>
		/// This stays null until GetTableIndex(int) first needs it, and it is built from the input
		/// depth.
		/// </summary>
		private uint? indexMask_;        // Initialized on first use

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ImageGear.Core.ImGearFullLUT"/> class.
		/// </summary>
		/// 
		/// <param name="inputDepth">Specifies the depth in bits of the input values to the
		/// lookup table.</param>
		/// <param name="inputIsSigned">Specifies the signedness of the input values to the
		/// lookup table.</param>
		/// <param name="outputDepth">Specifies the depth in bits of the output values from the
		/// lookup table.</param>
		/// <param name="outputIsSigned">Specifies the signedness of the output values from the
		/// lookup table.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">A IG_ERROR_PARAMETER_HAS_INVALID_VALUE
		/// is generated if:
		/// <list type="table">
		/// <item>InputDepth or OutputDepth is larger than the supported maximum</item>
		/// <item>The output values would need 32-bit table entries</item>
		/// </list>
		/// </exception>
		/// 
		public ImGearFullLUT(int inputDepth, bool inputIsSigned, int outputDepth, bool outputIsSigned) : this(inputDepth, inputIsSigned, outputDepth, outputIsSigned, true) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ImageGear.Core.ImGearFullLUT"/> class.
		/// </summary>
		/// 
		/// <param name="inputDepth">Specifies the depth in bits of the input values to the
		/// lookup table.</param>
		/// <param name="inputIsSigned">Specifies the signedness of the input values to the
		/// lookup table.</param>
		/// <param name="outputDepth">Specifies the depth in bits of the output values from the
		/// lookup table.</param>
		/// <param name="outputIsSigned">Specifies the signedness of the output values from the
		/// lookup table.</param>
		/// <param name="createArray"><see langword="True"/> to create the array; otherwise, <see langword="False"/>.</param>
		/// 
		private ImGearFullLUT(int inputDepth, bool inputIsSigned, int outputDepth, bool outputIsSigned, bool createArray) {
			// Either depth above the supported maximum is rejected before any field is set.
			if (inputDepth > GBB.E || outputDepth > GBB.E) {
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20430), inputDepth,
										   outputDepth);
			}

			inputDepth_ = inputDepth;
			outputDepth_ = outputDepth;
			inputIsSigned_ = inputIsSigned;
			outputIsSigned_ = outputIsSigned;
			// This must be computed before the array is chosen below, because the switch depends
			// on it.
			entryBits_ = GBB.G(outputDepth_);

			indexMask_ = null;

			// If createArray is false, do not create the array.
			// Instead, it will be assigned later and is currently null.
			if (createArray) {
				// The entry count is one more than the value returned for the input depth.
				int size = (int)GBB.H(inputDepth_) + 1;
				switch (entryBits_) {
				case 8:
					Table = new byte[size];
					break;
				case 16:
					Table = new short[size];
					break;
				// Outputs needing 32-bit entries are refused here, so tables built this way only
				// ever hold byte or short arrays.
				case 32:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20485), inputDepth);
					break;
				default:
					// For any other entry width Table stays null. The indexers then read 0 and
					// ignore writes.
					Table = null;
					break;
				}
			}
		}

		/// <summary>
		/// Each value is stored through the short cast, so values above 32767 keep their bit
		/// pattern and read back negative from 16-bit tables.
		/// </summary>
		internal ImGearFullLUT(int inputDepth, int outputDepth, ushort[] values) : this(inputDepth, false, outputDepth, false, true) {
			for (int i = 0; i < Table.Length; i++)
				this[i] = (short)(ushort)values[i];
		}

		/// <summary>
		/// This exposes the live array rather than a copy, so writes through it skip change
		/// notification.
		/// </summary>
		internal override System.Array GetTableArray() {
			return Table;
		}

		/// <summary>
		/// Copies the contents of one LUT to the current <see cref="T:ImageGear.Core.ImGearFullLUT"/>.
		/// </summary>
		/// 
		/// <param name="lookupTable">Specifies the ImGearLUT instance to be copied.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">A IG_ERROR_PARAMETER_HAS_INVALID_VALUE error
		/// is generated if:
		/// 
		/// <list type="table">
		/// <item>lookupTable is not a derived type of ImGearFullLUT.</item>
		/// <item>The input depths do not match.</item>
		/// <item>The table entry sizes do not match.</item>
		/// </list>
		/// </exception>
		/// 
		public override void CopyFrom(ImGearLUT lookupTable) {
			// Only full tables can be copied, because a linear table has no entries to copy.
			if (!(lookupTable is ImGearFullLUT))
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20273));

			ImGearFullLUT flut = (ImGearFullLUT)lookupTable;

			if (inputDepth_ != lookupTable.InputDepth) {
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20326));
			}
			// Matching entry widths keep each value intact when it is copied. Output signedness
			// and depth are not compared.
			if (entryBits_ != flut.entryBits_)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20377));
			// Each value goes through the indexer, so a PropertyChanged event fires once for every
			// entry that changes.
			for (int i = 0; i < Table.Length; i++)
				this[i] = flut[i];
		}

		/// <summary>
		/// Returns a deep copy of the current instance.
		/// </summary>
		/// <returns>An identical deep copy of the current instance.</returns>
		/// 
		public override ImGearLUT Clone() {
			// The private constructor skips allocation, so the array is not created twice. A null
			// Table stays null in the copy.
			ImGearFullLUT lut = new ImGearFullLUT(inputDepth_, inputIsSigned_, outputDepth_, outputIsSigned_, false);
			if (Table != null)
				lut.Table = (System.Array)Table.Clone();
			return lut;
		}

		/// <summary>
		/// Specifies the depth in bits for input values utilized by this lookup table.
		/// </summary>
		public override int InputDepth {
			get { return inputDepth_; }
		}

		/// <summary>
		/// Specifies the depth in bits for output values from this lookup table.
		/// </summary>
		public override int OutputDepth {
			get { return outputDepth_; }
		}

		/// <summary>
		/// Specifies whether or not input values are signed or unsigned.
		/// </summary>
		/// 
		/// <value><see langword="True"/> indicates the lookup table has signed input values.
		/// Otherwise, <see langword="False"/> indicates the lookup table
		/// has unsigned input values. </value>
		/// 
		/// <remarks>
		/// A lookup table with signed input values works with inputs on -32768
		/// to +32767 input values (16-bit). A lookup table with unsigned
		/// input values works with inputs of 0 to 65535 (16-bit).
		/// </remarks>
		/// 
		public override bool InputIsSigned {
			get { return inputIsSigned_; }
		}

		/// <summary>
		/// Specifies whether or not output values are signed or unsigned.
		/// </summary>
		/// 
		/// <value><see langword="True"/> indicates the lookup table has signed output values.
		/// Otherwise, <see langword="False"/> indicates the lookup table has unsigned
		/// output values. </value>
		/// 
		public override bool OutputIsSigned {
			get { return outputIsSigned_; }
		}

		//
		// The indexer methods
		//
		/// 
		/// <summary>
		/// Returns an index within this Full LUT that can be used to
		/// directly access the Table array contained within this instance. This method
		/// is useful for code that must iterate over the entire input range.
		/// </summary>
		/// 
		/// <param name="inputValue">Specifies a value that indicates a value within the lookup
		/// table to retrieve.</param>
		/// 
		/// <returns>Returns an index that is used to directly access the
		/// Table array.</returns>
		///
		public uint GetTableIndex(int inputValue) {
			// The mask is computed once and then reused. Masking wraps negative signed inputs into
			// the table range through two's complement.
			if (indexMask_ == null) indexMask_ = GBB.L(inputDepth_);
			return (uint)(inputValue & (int)(uint)indexMask_);
		}

		/// <summary>
		/// This method is IMPLEMENTATION-SPECIFIC and should not be
		/// called by external code. It converts a logical index value (the
		/// "actual input value") to a physical index value into the Table array
		/// corresponding to the actual input value. In this implementation,
		/// the implementation only wraps negative values around to be positive.
		/// </summary>
		/// 
		/// <param name="inputValue">Specifies the value to be converted to
		/// a Table index.</param>
		/// 
		/// <returns>Returns the equivalent table index less a sign reduction.</returns>
		/// 
		/// <seealso cref="T:ImageGear.Core.ImGearFullLUT"/>
		///
		public uint GetTableIndex(long inputValue) {
			// Just do the most obvious wrap for signed LUTs; avoids
			// problems with values larger than 2^16 (e.g. signed 20 bit values)
			if (inputIsSigned_ && inputValue < 0)
				return (uint)(Table.Length + inputValue);
			// Nonnegative values are used as they are. An index past the table end throws in the
			// caller.
			return (uint)inputValue;
		}

		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <param name="index">Specifies a key indicating a value within the lookup
		/// table to retrieve. The range of values given should be specific <see cref="P:ImageGear.Core.ImGearFullLUT.InputDepth"/>
		/// property.</param>
		/// 
		/// <value>Returns a value derived from the lookup table.</value>
		/// 
		public override int this[int index] {
			get {
				// The int overload masks the index, so out-of-range values wrap instead of
				// throwing.
				uint i = GetTableIndex(index);
				switch (entryBits_) {
				case 8:
					return ((byte[])Table)[i];
				case 16:
					// Reading a short sign-extends it. An unsigned 16-bit table therefore returns
					// values above 32767 as negative, and callers must cast back to ushort.
					return ((short[])Table)[i];
				case 32:
					return ((int[])Table)[i];
				default:
					return 0;
				}
			}
			set {
				// The event fires only when the stored value actually changes, so writing the same
				// value again is silent.
				uint i = GetTableIndex(index);
				switch (entryBits_) {
				case 8:
					// The value is truncated to the entry width before comparing, so 256 is stored
					// as 0 in an 8-bit table.
					if (((byte[])Table)[i] != (byte)value) {
						((byte[])Table)[i] = (byte)value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				case 16:
					if (((short[])Table)[i] != (short)value) {
						((short[])Table)[i] = (short)value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				case 32:
					if (((int[])Table)[i] != value) {
						((int[])Table)[i] = value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				default:
					return;
				}
			}
		}

		/// 
		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <param name="index">Specifies a key indicating a value within the lookup
		/// table to retrieve. Caution is advised when using values outside the range
		/// of values given by the <see cref="P:ImageGear.Core.ImGearFullLUT.InputDepth"/>.
		/// </param>
		/// 
		/// <value>Returns a value derived from the lookup table.</value>
		/// 
		public override long this[long index] {
			get {
				// The long overload wraps only negative signed inputs by adding the table length,
				// and it does no masking.
				uint i = GetTableIndex(index);
				switch (entryBits_) {
				case 8:
					return ((byte[])Table)[i];
				case 16:
					return ((short[])Table)[i];
				case 32:
					return ((int[])Table)[i];
				default:
					return 0;
				}
			}
			set {
				uint i = GetTableIndex(index);
				switch (entryBits_) {
				case 8:
					if (((byte[])Table)[i] != (byte)value) {
						((byte[])Table)[i] = (byte)value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				case 16:
					if (((short[])Table)[i] != (short)value) {
						((short[])Table)[i] = (short)value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				case 32:
					if (((int[])Table)[i] != (int)value) {
						((int[])Table)[i] = (int)value;
						OnPropertyChanged(UFB.B(16708));
					}
					break;
				default:
					return;
				}
			}
		}

		/// 
		/// <summary>
		/// Concatenates the current lookup table with the specified lookup table.
		/// The output depth of this LUT must equal the input depth of the
		/// specified LUT; a new instance of ImGearLUT is returned
		/// in order to support deep copies.
		/// </summary>
		/// 
		/// <param name="lookupTable">Specifies another instance of ImGearLUT to concatenate
		/// with the existing, current LUT.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">An IG_ERROR_PARAMETER_HAS_INVALID_VALUE
		/// is generated if:
		/// <list type="table">
		/// <item>The output depth does not match the input depth of the lookup table.</item>
		/// <item>The output signedness does not match the input
		/// signedness of the lookup table.</item>
		/// </list>
		/// </exception>
		/// 
		/// <returns>Returns the new ImGearLUT which represents the concatenation
		/// of both lookup tables.</returns>
		/// 
		public override ImGearLUT Concatenate(ImGearLUT lookupTable) {
			// For chaining, this table's output range must match the next table's input range, in
			// both depth and signedness.
			if (OutputDepth != lookupTable.InputDepth ||
				OutputIsSigned != lookupTable.InputIsSigned)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);

			// The result keeps this table's input format and takes the next table's output
			// format.
			ImGearFullLUT newLut = new ImGearFullLUT(InputDepth, InputIsSigned,
													 lookupTable.OutputDepth, lookupTable.OutputIsSigned);

			// The loop covers every table entry once; signed inputs are
			// reached through the index wrapping of the indexer.

			int start = 0;
			// For example, with an 8-bit input, i runs 0 to 255, and each entry becomes
			// next[this[i]].
			for (int i=start, end=(1 << InputDepth); i < end; i++)
				newLut[i] = lookupTable[this[i]];
			return newLut;
		}

		/// <summary>
		/// This walks every entry by width and has no effect on any state.
		/// </summary>
		internal void ScanTable() {
			switch (entryBits_) {
			case 8:
				for (int i = 0; i < Table.Length; i++) {
					byte v = ((byte[])Table)[i];
					if (v != 0) {
					}
				}
				break;
			case 16:
				for (int i = 0; i < Table.Length; i++) {
					short v = ((short[])Table)[i];
					if (v != 0) {
					}
				}
				break;
			case 32:
				for (int i = 0; i < Table.Length; i++) {
					int v = ((int[])Table)[i];
					if (v != 0) {
					}
				}
				break;
			}
		}

		internal override ImageGear.Processing.ImGearChannelStatistics GetStatistics() {
			bool isSigned = InputIsSigned;
			// The scan starts at the lowest input value for the depth and covers Table.Length
			// consecutive inputs. The int indexer maps each one to an entry.
			int start = isSigned ? (int)GBB.J(InputDepth) : (int)GBB.I(InputDepth);
			int end = start + Table.Length;
			// The positions default to the first and last input. Comparing with strict > and <
			// keeps the earliest position when values tie.
			int min = start, max = end - 1, minValue = int.MaxValue,
			    maxValue = OutputIsSigned ? int.MinValue : 0;
			for (int i = start; i < end; ++i) {
				int value;
				// Unsigned outputs are reinterpreted as ushort, so 16-bit entries above 32767
				// compare as large rather than negative.
				if (OutputIsSigned) value = this[i]; else value = (ushort)this[i];
				if (value > maxValue) {
					maxValue = value;
					max = i;
				}
				if (value < minValue) {
					minValue = value;
					min = i;
				}
			}
			return new ImageGear.Processing.ImGearChannelStatistics()
				{
				Min64 = min,
				Max64 = max
				};
		}
	}
}
