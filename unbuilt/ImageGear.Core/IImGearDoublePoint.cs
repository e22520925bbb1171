using ImageGear.Display;

namespace ImageGear.Core
{
    /// <summary>
    /// <b>DoublePoint</b> interface.
    /// </summary>
    public interface IImGearDoublePoint 
    {
        /// <summary>
        /// X coordinate (read/write)
        /// </summary>
        double X { get; set; }
        /// <summary>
        /// Y coordinate (read/write)
        /// </summary>
        double Y { get; set; }

        /// <summary>
        /// Offsets a point by the specified amount.
        /// </summary>
        /// <param name="offsetX">
        ///	The distance to move the original point in the horizontal direction.
        /// </param>
        /// <param name="offsetY">
        /// The distance to move the original point in the vertical direction.
        /// </param>
        void Offset(double offsetX, double offsetY);
    }
}
