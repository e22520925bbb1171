using ImageGear;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows;
using ImageGear.Core;

namespace ImageGear.Display
{
    /// <summary>
    /// Represents the fitting mode setting for the the image to display in an object that
    /// implements <see cref="IImGearScrollableView">IImGearScrollableView</see> interface.
    /// </summary>
    /// <remarks>
    /// <para>The <see cref="PicGearDisplayCtrlZoomOptions"/> interface have a property of this type for controlling size characteristics of the image being displayed.</para>
    /// <para>These settings allow the application to conveniently constrain the presentation of the image without writing any code.  For example, Setting the property to <b>FIT_TO_WIDTH</b> would allow the user to continue viewing all characteristics of the image while conforming to its original aspect ratio (so that the picture is not "smooshed" or "stretched" into a shape it is not supposed to be in).</para>
    /// </remarks>
    public enum ImGearFitModes
    {
        /// <summary>
        /// Manual zoom setting, use the zoom value and ignore the fitting modes. 
        /// </summary>
        FIT_TO_DEVICE = 0,
        /// <summary>
        /// Fit the image to width of the current page view.
        /// </summary>
        FIT_TO_WIDTH,
        /// <summary>
        /// Fit the image to height of the current page view.
        /// </summary>
        FIT_TO_HEIGHT,
        /// <summary>
        /// Sets zoom value to 100%. 
        /// </summary>
        ACTUAL_SIZE
    }
}
