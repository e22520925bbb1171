/*
 * A modal list picker: the caller sets the title through FieldName, the names through Items, and
 * single or extended selection, shows it, then reads back the selected positions. OK, Enter or a
 * double-click on an item close it with OK; Esc or Cancel close it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;

namespace PriraTor.Connectors.SharePoint2013.Forms
{
    /// <summary>
    /// Lets the user pick one or more of a list of names and returns their positions in Items.
    /// </summary>
    internal class ChooseFromList_Form : Form
    {
        /// <summary>
        /// With IntegralHeight off the list fills the docked space exactly instead of shrinking to
        /// whole rows.
        /// </summary>
        private readonly ListBox _items = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public ChooseFromList_Form()
        {
            Size = new Size(360, 420);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);
            Controls.Add(_items);
            Controls.Add(bottom);
            AcceptButton = ok;
            CancelButton = cancel;
            // A double-click with nothing selected leaves SelectedIndex at -1 and does not close
            // the form.
            _items.DoubleClick += (s, e) => { if (_items.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
        }

        public bool MultiSelect { get => _items.SelectionMode == SelectionMode.MultiExtended; set => _items.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
        public string FieldName { get => Text; set => Text = value; }
        /// <summary>
        /// Setting Items replaces the whole list and clears any selection; SelectedIndices are
        /// positions in the order given here.
        /// </summary>
        public IEnumerable<string> Items { set { _items.Items.Clear(); _items.Items.AddRange(value.Cast<object>().ToArray()); } }
        public ISetting PositionSetting { get; set; }
        /// <summary>
        /// The indices are copied to an array, so the result can be read after the form has closed.
        /// </summary>
        public IEnumerable<int> SelectedIndices => _items.SelectedIndices.Cast<int>().ToArray();

        public DialogResult ShowDialog(IContext context, IntPtr owner)
        {
            // The owner handle is wrapped only when non-zero; otherwise no owner window is passed
            // to the dialog.
            var owner_window = new NativeWindow();
            if (owner != IntPtr.Zero)
                owner_window.AssignHandle(owner);
            try
            {
                return DialogHelper.ShowDialog(context, this, PositionSetting, owner == IntPtr.Zero ? null : owner_window);
            }
            finally
            {
                owner_window.ReleaseHandle();
            }
        }
    }
}
