/*
 * Defines the surface that rendering draws onto: fills, image drawing, the clip rectangle, the
 * page unit and the horizontal and vertical DPI.
 */
using System;
using System.Drawing;
using ImageGear.Core;

namespace ImageGear.Internal {
    internal interface IDrawingSurface {
        void FillRectangle(Color color, int x, int y, int width, int height);
        GraphicsUnit PageUnit { get; set; }
        void DrawImage(Image image, int x, int y);
        ImGearRectangle ClipRectangle { get; }
        /// <summary>
        /// The handle from GetHdc goes back through ReleaseHdc once native drawing is done.
        /// </summary>
        IntPtr GetHdc();
        void ReleaseHdc(IntPtr hdc);
        float DpiX { get; }
        float DpiY { get; }
    }
}
