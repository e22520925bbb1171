/*
 * Builds in code a three-choice dialog for saving a job's output. Each radio button's Tag holds
 * the SaveAsOption it stands for, and that Tag is how the checked button maps back to a value. On
 * each call ShowDialog labels the two version choices with the document's number and version,
 * preselects the caller's option, and writes back the chosen one only when the result is OK.
 */
using System;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.WorkSite.Library;

namespace PriraTor.Connectors.WorkSite.Client
{
    /// <summary>
    /// Asks how an output of a job that began from a WorkSite document is saved: as a new document, as a new version of
    /// that document, or in place of its version.
    /// </summary>
    internal class SaveAsOptions_Dialog : Form
    {
        /// <summary>
        /// Order matters: ShowDialog relabels index 1 and index 2 as the version choices. Only the
        /// first button has fixed text.
        /// </summary>
        private readonly RadioButton[] _options =
        {
            new RadioButton { Text = "Save as a new document", Tag = SaveAsOption.NewDocument },
            new RadioButton { Tag = SaveAsOption.NewVersion },
            new RadioButton { Tag = SaveAsOption.ReplaceOriginal }
        };

        public SaveAsOptions_Dialog()
        {
            Text = "Save to WorkSite";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Chained assignment; all three become false.
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            // Client area sized to fit three option rows and the button row at top 114.
            ClientSize = new System.Drawing.Size(360, 150);
            for (int i = 0; i < _options.Length; i++)
            {
                // The rows step 28 pixels apart: i = 0, 1, 2 give tops of 12, 40 and 68. A width
                // of 336 leaves a 12-pixel margin on each side of the 360-wide client area.
                _options[i].SetBounds(12, 12 + 28 * i, 336, 24);
                Controls.Add(_options[i]);
            }
            // Cancel sits 81 pixels to the right of OK. With the default button width of 75, that
            // leaves a 6-pixel gap.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 192, Top = 114 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 273, Top = 114 };
            // Setting DialogResult on the buttons closes the modal dialog with that result without
            // any click handler.
            Controls.AddRange(new Control[] { ok, cancel });
            (AcceptButton, CancelButton) = (ok, cancel);
        }

        /// <summary>OK with option set to the user's choice, which starts at option's value.</summary>
        public DialogResult ShowDialog(IContext context, ISetting form_position, IntPtr owner, DocumentInfo document, ref SaveAsOption option)
        {
            // Relabelled on every call, so a reused dialog always shows the current document's
            // number and version.
            _options[1].Text = $"Save as a new version of document {document.Number}";
            _options[2].Text = $"Replace version {document.Version} of document {document.Number}";
            // Checks only the button whose Tag equals option, so the dialog opens on the caller's
            // current choice.
            foreach (var button in _options)
                button.Checked = (SaveAsOption)button.Tag == option;
            // Wraps the caller's raw window handle so it can serve as the dialog's owner window.
            var owner_window = new NativeWindow();
            // A zero handle means no owner; in that case the wrapper is left empty and null is
            // passed instead.
            if (owner != IntPtr.Zero)
                owner_window.AssignHandle(owner);
            try
            {
                // form_position is passed through to DialogHelper along with the owner.
                var result = DialogHelper.ShowDialog(context, this, form_position, owner == IntPtr.Zero ? null : owner_window);
                // option changes only on OK. Cancel leaves the caller's ref value as it was.
                if (result == DialogResult.OK)
                    option = (SaveAsOption)Array.Find(_options, b => b.Checked).Tag;
                return result;
            }
            finally
            {
                // Runs in finally even if showing the dialog throws. It detaches the wrapper from
                // the caller's window without destroying that window.
                owner_window.ReleaseHandle();
            }
        }
    }
}
