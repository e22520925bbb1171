/*
 * Holds the state for one render: the target surface and handle, orientation, size and palette.
 */
using System;
using ImageGear.Core;

namespace ImageGear.Internal {
    internal interface IRenderContext {
        IDrawingSurface Surface { get; set; }
        /// <summary>
        /// SourceRectangle and DestinationRectangle have only getters, so callers change their
        /// contents rather than replacing them.
        /// </summary>
        IImGearRectangle SourceRectangle { get; }
        IImGearRectangle DestinationRectangle { get; }
        ImGearOrientationModes Orientation { get; set; }
        IntPtr Handle { get; set; }
        /// <summary>
        /// The background red, green and blue bytes go together with UseBackground.
        /// </summary>
        byte BackgroundRed { get; set; }
        byte BackgroundGreen { get; set; }
        byte BackgroundBlue { get; set; }
        bool UseBackground { get; set; }
        byte[] Palette { get; set; }
        int Width { get; set; }
        int Height { get; set; }
    }
}
