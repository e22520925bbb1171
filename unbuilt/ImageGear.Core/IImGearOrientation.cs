using System.ComponentModel;
using ImageGear;
using ImageGear.Display;

namespace ImageGear.Core
{
    /// <summary>
    /// Used to represent all of the transformations that should be used to display and print the image correctly.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <b>IImGearOrientation</b> interface represents all of the transformations that 
    /// should be used to display and print the image correctly used to apply stored orientation (flip and rotate) modes to images.
    /// </para>
    /// <para><see cref="ImGearOrientationModes"/> class defines all possible values for orientation parameters.</para>
    /// </remarks>
	public interface IImGearOrientation: INotifyPropertyChanged
    {
		/// <summary>
		/// Gets or sets orientation mode.
		/// </summary>
		/// <value>One of the following <see cref="ImGearOrientationModes"/> values: TOP_LEFT, RIGHT_TOP, BOTTOM_RIGHT, LEFT_BOTTOM, LEFT_TOP, RIGHT_BOTTOM, BOTTOM_LEFT, or TOP_RIGHT.
		/// Default is TOP_LEFT.</value>
		ImGearOrientationModes Value { get; set; }

		/// <summary>
		/// Rotates the current orientation mode to a new value.
		/// </summary>		
        /// <param name="rotationValue">
		/// One of the following values: VALUE_0, VALUE_90, VALUE_180, VALUE_270.
        /// </param>
		void Rotate(ImGearRotationValues rotationValue);

		/// <summary>
		/// Flips the current direction.
		/// </summary>
        /// <param name="flipMode">
        /// One of the following values: HORIZONTAL, VERTICAL.
        /// </param>
		void Flip(ImGearFlipModes flipMode);

		/// <summary>
		/// Sets orientation mode to default value.
		/// </summary>
		void SetToDefault();
    }
}
