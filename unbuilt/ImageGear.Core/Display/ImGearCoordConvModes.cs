using System;
using System.Drawing;
using ImageGear.Core;

namespace ImageGear.Display
{
    /// <summary>Represents the coordinate space containng the values to be converted by an object
    /// that implements the <see cref="IImGearPageDisplay">IImGearPageDisplay</see> interface.
    /// </summary>
    /// <remarks>
    /// <para>The <b>CoordConvModesClass</b> class defines all possible values for the <i>mode</i>
    /// parameter passed to the <see
    /// cref="IImGearPageDisplay.ConvertCoordinates(IImGearScrollableView,Graphics,ImGearCoordConvModes,Array)">ConvertCoordinates(IImGearScrollableView,Graphics,ImGearCoordConvModes,Array)</see>
    /// or <see
    /// cref="IImGearPageDisplay.ConvertCoordinates(IImGearScrollableView,ImGearCoordConvModes,Array)">ConvertCoordinates(IImGearScrollableView,ImGearCoordConvModes,Array)</see>
    /// methods. 
    /// </para>
    /// </remarks>
    public enum ImGearCoordConvModes
	{
        /// <summary>
        /// Specifies that the conversion is from the logical image coordinate space to the device
        /// coordinate space of the current page view.
        /// </summary>
        IMAGE_TO_DEVICE,
        /// <summary>
        /// Specifies that the conversion is from the current page view's device coordinate space
        /// to the logical image coordinate space.
        /// </summary>
        DEVICE_TO_IMAGE
	}
}
