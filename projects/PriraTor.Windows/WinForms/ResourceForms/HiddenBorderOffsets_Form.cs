/*
 * Measures the invisible border around top-level windows. It briefly shows a fixed 100x100 form
 * below every screen and compares the form's bounds with the visible bounds from
 * Win32Window.GetVisibleWindowBounds. Those bounds are taken in the Shown handler, which then
 * closes the form.
 */
using PriraTor.Windows.Native;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System;

namespace PriraTor.Windows.WinForms.ResourceForms
{
    public class HiddenBorderOffsets_Form : Form
    {
        private IContainer components;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Rectangle? HiddenBorderOffsets { get; set; }

        public HiddenBorderOffsets_Form()
        {
            InitializeComponent();
        }

        private void HiddenBorderOffsets_Form_Shown(object sender, EventArgs e)
        {
            HiddenBorderOffsets = Win32Window.GetVisibleWindowBounds(Handle);
            Close();
        }

        public static Rectangle GetHiddenBorderOffsets()
        {
            using (var form = new HiddenBorderOffsets_Form())
            {
                // 100 pixels below the lowest screen edge keeps the probe off every display.
                var y = Screen.AllScreens.Max(s => s.Bounds.Bottom) + 100;
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(new Point(0, y), form.MinimumSize);
                form.ShowDialog();

                if (form.HiddenBorderOffsets.HasValue)
                {
                    var b = form.HiddenBorderOffsets.Value;
                    // The scale maps the reported coordinates onto the form's own, and the right,
                    // bottom and left offsets all take the bottom difference; e.g. Top 1180 equal
                    // to b.Top gives scale 1, and Bottom 1280 against b.Bottom 1273 gives 7.
                    var scale = Convert.ToDouble(form.Top) / Convert.ToDouble(b.Top);

                    var top = 0;
                    var right = form.Bottom - Convert.ToInt32(Math.Round(b.Bottom * scale, MidpointRounding.AwayFromZero));
                    var bottom = right;
                    var left = right;

                    // Width and Height carry the right and bottom offsets, and GetVisbileWindow
                    // reads them that way.
                    return new Rectangle(left, top, right, bottom);
                }
                return Rectangle.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(800, 450);
            MaximumSize = new Size(100, 100);
            MinimumSize = new Size(100, 100);
            Name = "HiddenBorderOffsets_Form";
            Text = "HiddenBorderOffsets_Form";
            Shown += new EventHandler(HiddenBorderOffsets_Form_Shown);
            ResumeLayout(false);
        }
    }
}
