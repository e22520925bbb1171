using A;
using ImageGear.Processing;

namespace ImageGear.Core {
	/// 
	/// <summary>
	/// Specifies a lookup table that allows linearly shifting pixel values
	/// and simple color depth conversion.
	/// </summary>
	///
	/// <remarks>
	/// Each output value is computed as <c>index * Slope + Intercept</c>, rounded
	/// and clamped to the range allowed by the output depth and signedness.
	/// 
	/// For example, you can use this type of lookup table to change brightness in an image.
	/// 
	/// ImGearLinearLUT exposes the following properties that can be used to fine
	/// tune the lookup table.
	/// 
	/// <c>Slope</c>: Gets or sets the slope of the linear lookup table.
	/// 
	/// <c>Intercept</c>: Gets or sets the Y-intercept of the linear lookup table.
	/// </remarks>
	/// 
	/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
	/// 
	public class ImGearLinearLUT : ImGearLUT {
		/// <summary>
		/// Unlike the full table, these depths only set the clamp limits. No array is allocated.
		/// </summary>
		private int inputDepth_;
		private int outputDepth_;
		private bool inputIsSigned_;
		private bool outputIsSigned_;

		// Slope and intercept of the line.
		private double slope_;
		private double intercept_;

		// minOutput_ and maxOutput_ depend on outputIsSigned_ and
		// outputDepth_. They are used to clamp the values returned by the indexers.
		private long minOutput_;
		private long maxOutput_;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ImageGear.Core.ImGearLinearLUT"/> class.
		/// </summary>
		/// <param name="inputDepth">Specifies the depth in bits of the input values to the
		/// lookup table.</param>
		/// <param name="inputIsSigned">Specifies the signedness of the input values to the
		/// lookup table.</param>
		/// <param name="outputDepth">Specifies the depth in bits of the output values from the
		/// lookup table.</param>
		/// <param name="outputIsSigned">Specifies the signedness of the output values from the
		/// lookup table.</param>
		public ImGearLinearLUT(int inputDepth, bool inputIsSigned,
							   int outputDepth, bool outputIsSigned) {
			inputDepth_ = inputDepth;
			outputDepth_ = outputDepth;
			inputIsSigned_ = inputIsSigned;
			outputIsSigned_ = outputIsSigned;

			// The default line maps every input to itself before clamping.
			slope_ = 1d;
			intercept_ = 0d;

			if (outputIsSigned_) {
				minOutput_ = GBB.J(outputDepth_);
				maxOutput_ = GBB.K(outputDepth_);
			} else {
				minOutput_ = GBB.I(outputDepth_);
				maxOutput_ = GBB.H(outputDepth_);
			}
		}

		/// 
		/// <summary>
		/// Sets or returns the slope of the line represented by the ImGearLinearLUT.
		/// </summary>
		public double Slope {
			get { return slope_; }
			set { slope_ = value; }
		}

		/// 
		/// <summary>
		/// Sets or returns the Y-intercept of the line returned by the ImGearLinearLUT.
		/// </summary>
		/// 
		public double Intercept {
			get { return intercept_; }
			set { intercept_ = value; }
		}

		/// 
		/// <summary>
		/// Specifies the depth in bits of input values utilized by this lookup table.
		/// </summary>
		public override int InputDepth {
			get { return inputDepth_; }
		}

		/// 
		/// <summary>
		/// Specifies the depth in bits of output values from this lookup table.
		/// </summary>
		/// 
		public override int OutputDepth {
			get { return outputDepth_; }
		}

		/// 
		/// <summary>
		/// Specifies whether or not input values are signed or unsigned.
		/// </summary>
		/// 
		public override bool InputIsSigned {
			get { return inputIsSigned_; }
		}

		/// 
		/// <summary>
		/// Specifies whether or not output values are signed or unsigned.
		/// </summary>
		/// 
		public override bool OutputIsSigned {
			get { return outputIsSigned_; }
		}

		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <value>Returns a value derived from the lookup table.</value>
		public override int this[int index] {
			get {
				// Adding 0.5 and then truncating rounds half up only for positive results. For
				// example, -2.7 + 0.5 = -2.2, which truncates to -2, and 2.7 + 0.5 = 3.2, which
				// truncates to 3.
				long i = (long)(index * slope_ + intercept_ + 0.5);
				i = MathEx.MinMax(minOutput_, i, maxOutput_);
				// After clamping to the output range, this check catches only output ranges wider
				// than an int.
				if (i > int.MaxValue || i < int.MinValue) {
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20576));
				}
				return (int)i;
			}
			set {
				// A linear table is fully defined by Slope and Intercept, so setting an individual
				// entry is always rejected.
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20685));
			}
		}

		/// 
		/// <summary>
		/// Provides a software indexer for querying values from the lookup table.
		/// </summary>
		/// 
		/// <value>Returns a value derived from the lookup table.</value>
		/// 
		public override long this[long index] {
			get {
				// This is the same rounding and clamping as the int indexer, but without the int
				// range check.
				long i = (long)(index * slope_ + intercept_ + 0.5);
				i = MathEx.MinMax(minOutput_, i, maxOutput_);
				return i;
			}
			set {
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20685));
			}
		}

		/// <summary>
		/// Returns a deep copy of the current instance.
		/// </summary>
		/// <returns>An identical deep copy of the current instance.</returns>
		/// 
		public override ImGearLUT Clone() {
			ImGearLinearLUT lut = new ImGearLinearLUT(inputDepth_, inputIsSigned_, outputDepth_, outputIsSigned_);
			lut.Slope = slope_;
			lut.Intercept = intercept_;

			return lut;
		}

		/// 
		/// <summary>
		/// Combines the two lookup tables into one that applies the current table
		/// first and the specified table second.
		/// </summary>
		/// 
		/// <param name="lookupTable">Specifies a lookup table used in the combination process.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">An IG_ERROR_PARAMETER_HAS_INVALID_VALUE
		/// is generated if:
		/// <list type="table">
		/// <item>lookupTable is not an ImGearLinearLUT.</item>
		/// <item>The output depth does not match the input depth of the lookup table.</item>
		/// <item>The output signedness does not match the input
		/// signedness of the lookup table.</item>
		/// </list></exception>
		/// 
		/// <returns>Returns an <see cref="T:ImageGear.Core.ImGearLUT"/> that represents the combination of
		/// the two instances provided.</returns>
		/// 
		/// <seealso cref="T:ImageGear.Core.ImGearLUT"/>
		public override ImGearLUT Concatenate(ImGearLUT lookupTable) {
			// Only two linear tables can be folded into a single line.
			if (!(lookupTable is ImGearLinearLUT))
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20776));

			if (OutputDepth != lookupTable.InputDepth ||
				OutputIsSigned != lookupTable.InputIsSigned)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);

			// The result takes this table's input format and the other table's output format and clamp limits.
			ImGearLinearLUT newLut = new ImGearLinearLUT(InputDepth, InputIsSigned, lookupTable.OutputDepth, lookupTable.OutputIsSigned);
			ImGearLinearLUT otherLut = (ImGearLinearLUT)lookupTable;

			// Composition is: y = s2*(s1*x + b1) + b2 = (s1*s2)x + (b1*s2 + b2). For example,
			// s1=2, b1=1 and s2=3, b2=4 give 6x + 7. Clamping between the two steps is not kept.
			newLut.Slope = Slope * otherLut.Slope;
			newLut.Intercept = Intercept * otherLut.Slope + otherLut.Intercept;

			return newLut;
		}

		/// <summary>
		/// Copies the contents of one LUT to the current <see cref="T:ImageGear.Core.ImGearLinearLUT"/>.
		/// </summary>
		/// <param name="lookupTable">Specifies the ImGearLUT instance to be copied.</param>
		/// 
		/// <exception cref="T:ImageGear.Core.ImGearException">A IG_ERROR_PARAMETER_HAS_INVALID_VALUE error
		/// is generated if:
		/// 
		/// <list type="table">
		/// <item>lookupTable is not a derived type of ImGearLinearLUT.</item>
		/// <item>The input and output depths do not match both instances.</item>
		/// </list>
		/// </exception>
		/// 
		public override void CopyFrom(ImGearLUT lookupTable) {
			if (!(lookupTable is ImGearLinearLUT))
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20273));
			ImGearLinearLUT src = (ImGearLinearLUT)lookupTable;

			// Both depths must match, but signedness is copied from the source. The clamp limits
			// are copied along with it.
			if (inputDepth_ != src.InputDepth)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20326));
			if (outputDepth_ != src.OutputDepth)
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20377));
			inputIsSigned_ = src.InputIsSigned;
			outputIsSigned_ = src.OutputIsSigned;
			minOutput_ = src.minOutput_;
			maxOutput_ = src.maxOutput_;
			slope_ = src.Slope;
			intercept_ = src.Intercept;
		}

		/// <summary>
		/// Throws an exception for a linear lut, which has no array. This is necessary
		/// to support polymorphism between classes.
		/// </summary>
		internal override System.Array GetTableArray() {
			ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(20813));
			// This is unreachable, because ThrowError throws. It is needed only to satisfy the
			// compiler's return path.
			return null;
		}

		internal override ImageGear.Processing.ImGearChannelStatistics GetStatistics() {
			bool isSigned = InputIsSigned;
			// The scan covers the input range from start up to and including end.
			long start = (long)(isSigned ? (ulong)GBB.J(InputDepth) : GBB.I(InputDepth));
			long end = (long)(isSigned ? (ulong)GBB.K(InputDepth) : GBB.H(InputDepth));
			long min = start, max = end, minValue = long.MaxValue,
			     maxValue = OutputIsSigned ? long.MinValue : 0;
			// The direction is taken by comparing the outputs at the two ends. Once the output
			// reaches its clamp limit in that direction, later values cannot exceed it.
			bool isNegSlope = this[min] > this[max];
			for (long i = start; i <= end; ++i) {
				long value = this[i];
				if (value > maxValue) {
					maxValue = value;
					max = i;
				}
				if (value < minValue) {
					minValue = value;
					min = i;
				}
				// Stopping at the first saturated value records the earliest input that reaches
				// the extreme, and saves scanning the rest of a large range.
				if (value == (isNegSlope ? (long)minOutput_ : maxOutput_))
					break;
			}
			return new ImageGear.Processing.ImGearChannelStatistics()
				{
				Min64 = min,
				Max64 = max
				};
		}
	}
}
