/*
 * Places and sizes forms so that their visible part fits a screen's working area. GetVisbileWindow
 * gives the visible bounds by removing the hidden border offsets, which HiddenBorderOffsets_Form
 * measures once and a static field caches.
 */
using PriraTor.Drawing.Extensions;
using System.Drawing;
using System.Linq;
using System;
using System.Windows.Forms;
using PriraTor.Windows.WinForms.ResourceForms;

namespace PriraTor.Windows.WinForms
{
    public static class WinFormWindow
    {
        /// <summary>
        /// Null until first measured; afterwards it holds the offsets or Rectangle.Empty.
        /// </summary>
        private static Rectangle? _hiddenBorderOffsets;

        public static void CenterForm(Form form, Rectangle bounds)
        {
            // Integer midpoint minus half the form; e.g. bounds from 0 to 1920 and a width of 800
            // give x 560.
            int x = ((bounds.Left + bounds.Right) / 2) - (form.Width / 2);
            int y = ((bounds.Top + bounds.Bottom) / 2) - (form.Height / 2);

            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(x, y);
        }

        public static bool RectangleIsFullyVisible(Rectangle rectangle)
        {
            return Screen.FromRectangle(rectangle).WorkingArea.Contains(rectangle);
        }

        public static Rectangle PositionOnScreen(Rectangle window_bounds, Size? minimum_size = null)
        {
            var actual_window_bounds = GetVisbileWindow(window_bounds);
            if (!RectangleIsFullyVisible(actual_window_bounds))
            {
                var desktop_working_area = Screen.FromRectangle(actual_window_bounds).WorkingArea;
                // Bounds lying entirely off the working area are first moved with CenterWithin;
                // ClampWithin then runs in every off-screen case.
                if (!desktop_working_area.IntersectsWith(window_bounds))
                {
                    window_bounds = window_bounds.CenterWithin(desktop_working_area);
                }
                window_bounds = window_bounds.ClampWithin(desktop_working_area);
            }

            if (minimum_size.HasValue)
            {
                // The minimum size only grows width and height; the top-left corner stays put.
                return new Rectangle(window_bounds.Left, window_bounds.Top, Math.Max(window_bounds.Width, minimum_size.Value.Width), Math.Max(window_bounds.Height, minimum_size.Value.Height));
            }
            return window_bounds;
        }

        public static Rectangle GetVisbileWindow(Rectangle full_window_bounds)
        {
            var offsets = GetHiddenBorderOffsets();
            if (!offsets.IsEmpty)
            {
                // e.g. bounds from (100,100) to (900,700) with offsets of left 7, top 0, right 7
                // and bottom 7 give (107,100) to (893,693).
                return Rectangle.FromLTRB(
                    full_window_bounds.Left + offsets.Left,
                    full_window_bounds.Top + offsets.Top,
                    full_window_bounds.Right - offsets.Width,
                    full_window_bounds.Bottom - offsets.Height);
            }
            return full_window_bounds;
        }

        private static Rectangle GetHiddenBorderOffsets()
        {
            if (!_hiddenBorderOffsets.HasValue)
            {
                _hiddenBorderOffsets = HiddenBorderOffsets_Form.GetHiddenBorderOffsets();
                // A left offset outside 0 to 10 counts as no offset; Empty is cached too, so the
                // probe form is not shown again.
                if (_hiddenBorderOffsets.Value.Left < 0 || _hiddenBorderOffsets.Value.Left > 10)
                {
                    _hiddenBorderOffsets = Rectangle.Empty;
                }
            }
            return _hiddenBorderOffsets.Value;
        }
    }
}
