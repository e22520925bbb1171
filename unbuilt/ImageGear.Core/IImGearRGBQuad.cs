using System.ComponentModel;
using ImageGear;
using ImageGear.Display;

namespace ImageGear.Core
{
    /// <summary>
    /// Represents pixel color data in <b>RGB</b> format.
    /// </summary>
    public interface IImGearRGBQuad : INotifyPropertyChanged
    {
        /// <summary>
        /// Red color component value.
        /// </summary>
        byte Red { get; set; }
        /// <summary>
        /// Green color component value.
        /// </summary>
        byte Green { get; set; }
        /// <summary>
        /// Blue color component value.
        /// </summary>
        byte Blue { get; set; }
        /// <summary>
        /// Reserved/Not used
        /// </summary>
        byte Reserved { get; set; } 
    }
}
