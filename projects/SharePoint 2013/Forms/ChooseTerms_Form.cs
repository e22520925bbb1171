/*
 * A checklist of the terms the taxonomy client returns, with the terms in SelectedItems ticked
 * when shown; after closing, SelectedTerms gives the ticked terms. Terms are matched to
 * SelectedItems by TermId, not by name. With AllowMultiSelect off, ticking a term unticks every
 * other ticked term.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.SharePoint2013.Library;
using PriraTor.Connectors.SharePoint2013.Library.Taxonomy;

namespace PriraTor.Connectors.SharePoint2013.Forms
{
    /// <summary>
    /// Lists a term set's terms with the current ones ticked, and returns the ticked terms.
    /// </summary>
    internal class ChooseTerms_Form : Form
    {
        /// <summary>
        /// CheckOnClick toggles an item on the first click instead of needing it selected first.
        /// </summary>
        private readonly CheckedListBox _terms = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public ChooseTerms_Form()
        {
            Text = "Choose Terms";
            Size = new Size(360, 420);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);
            Controls.Add(_terms);
            Controls.Add(bottom);
            AcceptButton = ok;
            CancelButton = cancel;
            _terms.ItemCheck += (s, e) =>
            {
                // ItemCheck runs before the new state is applied; the checked indices are copied
                // first because unticking items changes CheckedIndices while it is being walked.
                if (!AllowMultiSelect && e.NewValue == CheckState.Checked)
                    foreach (int i in _terms.CheckedIndices.Cast<int>().ToArray())
                        if (i != e.Index) _terms.SetItemChecked(i, false);
            };
        }

        public bool AllowMultiSelect { get; set; }
        public IEnumerable<SPTerm> SelectedItems { get; set; }
        public ISetting PositionSetting { get; set; }
        public IEnumerable<SPTerm> SelectedTerms => _terms.CheckedItems.Cast<TermItem>().Select(i => i.Term).ToArray();

        public DialogResult ShowDialog(IContext context, TaxonomyClient taxonomy_client, IntPtr owner)
        {
            // A null SelectedItems counts as none ticked.
            var selected = new HashSet<Guid>((SelectedItems ?? Enumerable.Empty<SPTerm>()).Select(t => t.TermId));
            // Items are added only here, so the taxonomy client is read when the dialog is shown.
            foreach (var term in taxonomy_client.GetTerms())
                _terms.Items.Add(new TermItem(term), selected.Contains(term.TermId));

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

        private class TermItem
        {
            public TermItem(SPTerm term) { Term = term; }
            public SPTerm Term { get; }
            /// <summary>
            /// The checklist shows each term by its Name.
            /// </summary>
            public override string ToString() => Term.Name;
        }
    }
}
