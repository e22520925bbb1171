/*
 * Lists every view the server returns in a checked list, ticking those already in the settings
 * passed in, with names matched ignoring case. On OK, the ref array is replaced by the checked
 * views in server order: existing ViewSearchSettings are reused, and new views get settings with
 * hide and lock allowed. On Cancel, or when the views can't be fetched, the array is left
 * unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Picks the views a search field offers from the server's views; a view kept keeps its search settings, a
    /// new one gets none (all its fields, hide and lock allowed).
    /// </summary>
    public class SelectViews_Form : Form
    {
        private readonly IContext _context;
        private readonly IEcmClient _client;
        private readonly CheckedListBox _views = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public SelectViews_Form(IContext context, IEcmClient client)
        {
            _context = context;
            _client = client;
            Text = "Select Views";
            StartPosition = FormStartPosition.CenterParent;
            Width = 360;
            Height = 420;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_views);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref ViewSearchSettings[] views)
        {
            var result = _client.GetViews(true);
            if (!result.Success)
            {
                _context.LogUserErrorMessage(result.ErrorMessage);
                return DialogResult.Cancel;
            }

            // Null settings count as none, so every view starts unchecked.
            var current = views ?? new ViewSearchSettings[0];
            foreach (var view in result.Value)
            {
                _views.Items.Add(view.ViewName, current.Any(v => string.Equals(v.Name, view.ViewName, StringComparison.CurrentCultureIgnoreCase)));
            }

            var dialog_result = ShowDialog(owner);
            if (dialog_result == DialogResult.OK)
            {
                // Only checked views that the server lists are kept, so settings for views the
                // server no longer lists are dropped.
                views = _views.CheckedItems.Cast<string>()
                    .Select(name => current.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.CurrentCultureIgnoreCase)) ?? new ViewSearchSettings(name, allow_hide: true, allow_lock: true))
                    .ToArray();
            }
            return dialog_result;
        }
    }
}
