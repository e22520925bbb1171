using ImageGear.Display;

namespace ImageGear.Core
{
    /// <summary>
    /// Interface to integer point class.
    /// </summary>
    public interface IImGearPoint 
    {
        /// <summary>
        /// X coordinate (read/write)
        /// </summary>
        int X { get; set; }
        /// <summary>
        /// Y coordinate (read/write)
        /// </summary>
        int Y { get; set; }

        /// <summary>
        /// Offsets a point by the specified amount.
        /// </summary>
        /// <param name="offsetX">
        ///	The distance to move the original point in the horizontal direction.
        /// </param>
        /// <param name="offsetY">
        /// The distance to move the original point in the vertical direction.
        /// </param>
		void Offset(int offsetX, int offsetY);
    }
}
