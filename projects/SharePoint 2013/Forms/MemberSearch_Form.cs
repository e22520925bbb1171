/*
 * A search dialog for users and groups: ShowDialog keeps the given PeopleSearcher, the Find button
 * or Enter runs its search on the box text and fills the list, and after OK the caller reads the
 * picked members. Each result row carries its MemberInfo in Tag, which SelectedMembers returns.
 * Closing with OK but no row picked is reported as Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Forms
{
    /// <summary>
    /// Finds users and/or groups through a PeopleSearcher and returns the ones the user picks.
    /// </summary>
    internal class MemberSearch_Form : Form
    {
        private readonly TextBox _searchText = new TextBox { Name = "Search_TextBox", Dock = DockStyle.Fill };
        /// <summary>
        /// With HideSelection off, picked rows stay highlighted while focus is in the search box.
        /// </summary>
        private readonly ListView _results = new ListView { Name = "Results_ListView", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        /// <summary>
        /// Set in ShowDialog before the form is shown; Search reads it.
        /// </summary>
        private PeopleSearcher _searcher;

        public MemberSearch_Form()
        {
            Size = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            _results.Columns.Add("Name", 220);
            _results.Columns.Add("Account", 220);
            var find = new Button { Name = "Find_Button", Text = "Find", Dock = DockStyle.Right };
            var ok = new Button { Name = "OK_Button", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var top = new Panel { Dock = DockStyle.Top, Height = 28 };
            top.Controls.Add(_searchText);
            top.Controls.Add(find);
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);
            Controls.Add(_results);
            Controls.Add(top);
            Controls.Add(bottom);
            // Enter runs a search instead of closing the form; closing with OK needs the OK button
            // or a double-click on a row.
            AcceptButton = find;
            CancelButton = cancel;
            find.Click += (s, e) => Search();
            _results.DoubleClick += (s, e) => { if (_results.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };
        }

        public string FieldName { get => Text; set => Text = value; }
        public bool MultiSelect { get => _results.MultiSelect; set => _results.MultiSelect = value; }
        public ISetting PositionSetting { get; set; }
        public IEnumerable<MemberInfo> SelectedMembers => _results.SelectedItems.Cast<ListViewItem>().Select(i => (MemberInfo)i.Tag).ToArray();

        public DialogResult ShowDialog(IContext context, PeopleSearcher people_searcher, IntPtr owner)
        {
            _searcher = people_searcher;
            var owner_window = new NativeWindow();
            if (owner != IntPtr.Zero)
                owner_window.AssignHandle(owner);
            try
            {
                var result = DialogHelper.ShowDialog(context, this, PositionSetting, owner == IntPtr.Zero ? null : owner_window);
                // OK with no row selected becomes Cancel, so the caller gets OK only with at least
                // one member picked.
                return result == DialogResult.OK && _results.SelectedItems.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
            }
            finally
            {
                owner_window.ReleaseHandle();
            }
        }

        private void Search()
        {
            // The cursor is reset in finally so a search that throws does not leave the wait
            // cursor showing; the exception still reaches the caller.
            FormUtil.SetWaitCursor(this);
            try
            {
                // Each search replaces the earlier results and drops any selection.
                _results.Items.Clear();
                foreach (var member in _searcher.Search(_searchText.Text))
                    _results.Items.Add(new ListViewItem(new[] { member.DisplayText, member.Key }) { Tag = member });
            }
            finally
            {
                FormUtil.SetDefaultCursor(this);
            }
        }
    }
}
