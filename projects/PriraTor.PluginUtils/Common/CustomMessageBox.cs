using System.Windows.Forms;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// A message box with buttons of the caller's choosing.
    /// </summary>
    public class CustomMessageBox : BaseForm
    {
        private readonly Label _messageLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };
        private int _pressed = -1;

        public CustomMessageBox(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "CustomMessageBox";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 120);
            Controls.Add(_messageLabel);
            Controls.Add(_buttons);
        }

        /// <summary>
        /// Shows the box with one button a text ("&amp;" marks the access key) and returns the index of the
        /// button pressed, or -1 when the box is closed without one; an icon, if given, stands left of the message.
        /// </summary>
        public int Show(string message, string title, string[] button_texts, System.Drawing.Icon icon = null)
        {
            Text = title;
            if (icon != null)
            {
                Controls.Add(new PictureBox { Image = icon.ToBitmap(), Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
            }
            _messageLabel.Text = message;
            _buttons.Controls.Clear();
            for (var i = button_texts.Length - 1; i >= 0; i--)
            {
                var index = i;
                var button = new Button { Text = button_texts[i], AutoSize = true };
                button.Click += (s, e) => { _pressed = index; DialogResult = DialogResult.OK; };
                _buttons.Controls.Add(button);
            }
            // One row of buttons, the box as wide as they need beside the icon, and no narrower when BaseForm puts back the size it last closed at.
            ClientSize = new System.Drawing.Size(System.Math.Max(360, _buttons.PreferredSize.Width + (icon != null ? 48 : 0)), ClientSize.Height);
            MinimumSize = Size;

            _pressed = -1;
            ShowDialog();
            return _pressed;
        }

        /// <summary>Keeps the box at least its MinimumSize whenever its bounds are set, as Windows does (Mono's Form does not).</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) =>
            base.SetBoundsCore(x, y, System.Math.Max(width, MinimumSize.Width), System.Math.Max(height, MinimumSize.Height), specified);
    }
}
