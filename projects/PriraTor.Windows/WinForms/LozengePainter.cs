/*
 * Paints a rounded, semi-transparent box and turns a boxed text label into a custom cursor for
 * dragging. DrawDraggableLozenge measures the text, draws box and text into a bitmap, and converts
 * it with CreateCursor. The painter owns the newest cursor and its native icon handle, replacing
 * the pair on each call and releasing it on disposal.
 */
using System.Drawing.Drawing2D;
using PriraTor.Windows.WinForms.Extensions;
using PriraTor.Windows.Native;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace PriraTor.Windows.WinForms
{
    public class LozengePainter : IDisposable
    {
        #region Disposal

        private bool _isDisposed;

        /// <summary>
        /// Holds the latest drag cursor; CustomCursorIcon is the native handle it wraps.
        /// </summary>
        public Cursor CustomDragCursor { get; private set; }
        public IntPtr CustomCursorIcon { get; private set; }

        #endregion Disposal

        #region Properties

        /// <summary>
        /// Integer value between 0 and 255 representing opacity.
        /// </summary>
        public int LozengeBackgroundOpacity { get; set; }

        /// <summary>
        /// Integer value between 0 and 255 representing opacity.
        /// </summary>
        public int LozengeTextOpacity { get; set; }

        /// <summary>
        /// Number of pixels between the edge of the lozenge and the edge of its contents.
        /// </summary>
        public int LozengePadding { get; set; }

        /// <summary>
        /// Number of pixels between edge of the lozenge and its rounded facets.
        /// </summary>
        public int LozengeRadius { get; set; }

        #endregion Properties

        #region Methods

        public LozengePainter()
        {
            // The opacity values go to Color.FromArgb as alpha, which throws outside 0 to 255.
            LozengeBackgroundOpacity = 200;
            LozengeTextOpacity = 200;
            LozengeRadius = 3;
            LozengePadding = 2;
        }

        private Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
        {
            // GetHicon makes a temporary icon; the bitmaps that GetIconInfo returns for it must be
            // deleted once the cursor icon is built.
            IntPtr iconPtr = bmp.GetHicon();

            ICONINFO iconInfo = new ICONINFO();
            NativeMethods.GetIconInfo(iconPtr, ref iconInfo);
            iconInfo.xHotspot = xHotSpot;
            iconInfo.yHotspot = yHotSpot;
            // With fIcon false, CreateIconIndirect produces a cursor that uses the hotspot set
            // here.
            iconInfo.fIcon = false;
            CustomCursorIcon = NativeMethods.CreateIconIndirect(ref iconInfo);

            NativeMethods.DeleteObject(iconInfo.hbmColor);
            NativeMethods.DeleteObject(iconInfo.hbmMask);
            NativeMethods.DestroyIcon(iconPtr);

            return new Cursor(CustomCursorIcon);
        }

        public void DrawLozenge(Graphics g, int left, int top, int width, int height)
        {
            using (Pen p = new Pen(Color.LightSlateGray, 1))
            using (SolidBrush b = new SolidBrush(Color.FromArgb(LozengeBackgroundOpacity, Color.LightCyan)))
            {
                Rectangle rect = new Rectangle(left, top, width, height);
                // Fill comes before the outline so the 1-pixel border is drawn on top.
                g.FillRoundedRectangle(b, rect, LozengeRadius);
                g.DrawRoundedRectangle(p, rect, LozengeRadius);
            }
        }

        public void DrawDraggableLozenge(string text, Font font)
        {
            SizeF stringSizeF;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                stringSizeF = graphics.MeasureString(text, font);

            // The bitmap fits the text plus padding on each side, rounded up; e.g. text of
            // 50.3x13.2 with padding 2 gives 55x18.
            using (Bitmap bmp = new Bitmap((int)Math.Ceiling(stringSizeF.Width + (2 * LozengePadding)), (int)Math.Ceiling(stringSizeF.Height + (2 * LozengePadding))))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The box is inset by the padding and shrunk by 2 more pixels so its outline fits
                // inside the bitmap; for 55x18 it is 49x12 at (2,2).
                DrawLozenge(g,
                    (int)g.VisibleClipBounds.Left + LozengePadding,
                    (int)g.VisibleClipBounds.Top + LozengePadding,
                    (int)g.VisibleClipBounds.Width - (LozengePadding * 2) - 2,
                    (int)g.VisibleClipBounds.Height - (LozengePadding * 2) - 2);

                using (SolidBrush blackBrush = new SolidBrush(Color.FromArgb(LozengeTextOpacity, Color.Black)))
                    g.DrawString(text, font, blackBrush, LozengePadding, LozengePadding);

                var originalIconPtr = CustomCursorIcon;
                var originalCursor = CustomDragCursor;
                // The old cursor and icon are released only after the properties hold the new
                // pair.
                CustomDragCursor = CreateCursor(bmp, 0, 0);
                if (originalCursor != null)
                {
                    NativeMethods.DestroyIcon(originalIconPtr);
                    originalCursor.Dispose();
                }
            }
        }

        #endregion Methods

        #region Disposal

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    CustomDragCursor?.Dispose();
                    CustomDragCursor = null;
                }

                // The icon handle is released even on finalization, while the managed Cursor is
                // disposed only through Dispose.
                if (CustomCursorIcon != IntPtr.Zero)
                    NativeMethods.DestroyIcon(CustomCursorIcon);

                _isDisposed = true;
            }
        }

        ~LozengePainter()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Disposal
    }
}
