/*
 * Clips a region to the bounds of a DIB and stores the result as public fields, with Right and
 * Bottom as the inclusive last column and row. A null or empty region stands for the whole image.
 */
using ImageGear.Core;

namespace A
{
    internal class QK
    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;
        public int Right;
        public int Bottom;

        public QK(ImGearDIB rcs, IImGearRectangle roi)
        {
            if (null == roi || roi.IsEmpty())
            {
                this.Left = 0;
                this.Top = 0;
                this.Width = rcs.Width;
                this.Height = rcs.Height;
            }
            else
            {
                this.Left = roi.Left;
                this.Top = roi.Top;
                this.Width = roi.Width;
                this.Height = roi.Height;
            }

            // Each edge is clamped first and the size trimmed afterwards. A negative Left moves to
            // 0 without shrinking Width, and a Left at or beyond the image width becomes the last
            // column; e.g. a 100-wide image with Left 90 and Width 20 gives Width 10 and Right 99.
            if (this.Left < 0)
            {
                this.Left = 0;
            }
            else if (this.Left >= rcs.Width)
            {
                this.Left = rcs.Width - 1;
            }
            if (this.Left + Width > rcs.Width)
            {
                this.Width = rcs.Width - this.Left;
            }
            if (this.Top < 0)
            {
                this.Top = 0;
            }
            else if (this.Top >= rcs.Height)
            {
                this.Top = rcs.Height - 1;
            }
            if (this.Top + Height > rcs.Height)
            {
                this.Height = rcs.Height - this.Top;
            }
            this.Right = this.Left + Width - 1;
            this.Bottom = this.Top + Height - 1;
        }
    }
}
