using ImageGear;
using ImageGear.Display;

namespace ImageGear.Core
{
    /// <summary>
    /// Represents the resolution to use to display and print the image correctly.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Resolution values are ratios. The <b>XNumerator</b> and <b>YNumerator</b> values specify the
    /// horizontal and vertical resolution in the units specified by the <b>Units</b> property. The
    /// <b>XDenominator</b> and <b>YDenominator</b> values specify the divisors which are applied to
    /// the <b>XNumerator</b> and <b>YNumerator</b> values respectively.
    /// </para>
    /// <para>
    /// For example, a resolution of XNumerator = 50, XDenominator = 25, YNumerator = 25 
    /// and YDenominator = 50, with units set to Meters indicates that the image is 50/25, 
    /// or 2 pixels wide, per meter and 25/50 or 0.5 pixels high per meter. These values are typical for very low resolution images.
    /// </para>
    /// <para>
    /// The ConvertUnits() method allows you to convert between any of the six supported units, in which case you get back new resolution values.
    /// </para>
    /// </remarks>
	public interface IImGearResolution
    {
		/// <summary>
		/// Gets or sets horizontal resolution numerator.
		/// </summary>
		int XNumerator { get; set; }
		/// <summary>
		/// Gets or sets horizontal resolution denominator.
		/// </summary>
		int XDenominator { get; set; }
		/// <summary>
		/// Gets or sets vertical resolution numerator.
		/// </summary>
		int YNumerator { get; set; }
		/// <summary>
		/// Gets or sets vertical resolution denominator.
		/// </summary>
		int YDenominator { get; set; }

		/// <summary>
		/// Gets or sets resolution units. 
		/// </summary>
		/// <value>One of the following 
		/// <see cref="ImGearResolutionUnits"/> values: METERS, INCHES, CENTIMETERS, TEN_INCHES
		/// or TEN_CENTIMETERS.</value>
		ImGearResolutionUnits Units { get; set; }

        /// <summary>
        /// Converts the resolution to the specified resolution.
        /// </summary>
        /// <param name="newUnits">
        /// Specify one of the following ImGearResolutionUnits values: METERS, INCHES, CENTIMETERS, TEN_INCHES
        /// or TEN_CENTIMETERS.
        /// </param>
		void ConvertUnits(ImGearResolutionUnits newUnits);
    }
}
