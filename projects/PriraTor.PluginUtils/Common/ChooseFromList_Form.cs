using System;
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// Lets the user pick one item, or several, from a list; OK returns the picks, Cancel none.
    /// </summary>
    public class ChooseFromList_Form : BaseForm
    {
        private readonly Label _descriptionLabel = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private readonly Button _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private string[] _items = new string[0];

        public ChooseFromList_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "ChooseFromList_Form";
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { _cancelButton, _okButton });
            Controls.Add(_listView);
            Controls.Add(_descriptionLabel);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            _listView.Columns.Add("", -2);
            // OK needs a pick, so an accepted dialog always returns at least one item.
            _listView.SelectedIndexChanged += (s, e) => _okButton.Enabled = _listView.SelectedIndices.Count > 0;
            _listView.DoubleClick += (s, e) => { if (_listView.SelectedIndices.Count > 0) { DialogResult = DialogResult.OK; } };
        }

        public string Title { get => Text; set => Text = value; }

        /// <summary>
        /// The heading of the list.
        /// </summary>
        public string FieldName { get => _listView.Columns[0].Text; set => _listView.Columns[0].Text = value; }

        /// <summary>
        /// The text shown above the list.
        /// </summary>
        public string FieldDescription { get => _descriptionLabel.Text; set => _descriptionLabel.Text = value; }

        public bool AllowMultipleSelections { get => _listView.MultiSelect; set => _listView.MultiSelect = value; }

        public string[] Items
        {
            get => _items;
            set
            {
                _items = value ?? new string[0];
                SetRows(_items.Select(i => new[] { i }).ToArray());
            }
        }

        /// <summary>
        /// The index of the (first) picked item, -1 for none.
        /// </summary>
        public int SelectedIndex
        {
            get => _listView.SelectedIndices.Count > 0 ? _listView.SelectedIndices[0] : -1;
            set => Select(new[] { value });
        }

        /// <summary>
        /// The (first) picked item, null for none; setting it picks the first item with that text.
        /// </summary>
        public string SelectedItem
        {
            get => SelectedIndex >= 0 ? _items[SelectedIndex] : null;
            set => SelectedIndex = Array.IndexOf(_items, value);
        }

        public int[] SelectedIndexes => _listView.SelectedIndices.Cast<int>().ToArray();

        /// <summary>
        /// Shows the items (selected_indexes picked first) in front of the window parent_hwnd (0: none); on OK
        /// selected_indexes holds the picks.
        /// </summary>
        public DialogResult ShowDialog(string title, string field_name, ref string[] items, bool allow_multi_select, string field_description,
            ref int[] selected_indexes, int parent_hwnd)
        {
            Title = title;
            FieldName = field_name;
            FieldDescription = field_description;
            AllowMultipleSelections = allow_multi_select;
            Items = items;
            Select(selected_indexes);

            var result = parent_hwnd != 0 ? ShowDialog(new WindowHandle(new IntPtr(parent_hwnd))) : ShowDialog();
            if (result == DialogResult.OK)
            {
                selected_indexes = SelectedIndexes;
            }
            return result;
        }

        /// <summary>
        /// Shows rows of several columns, keeping the form's place in the given store; selected_index is the
        /// picked row on OK, else -1.
        /// </summary>
        internal DialogResult ShowDialog(SettingStores store, string title, string[] column_names, string[][] rows, out int selected_index)
        {
            SettingsStore = store;
            Title = title;
            _listView.Columns.Clear();
            foreach (var name in column_names)
            {
                _listView.Columns.Add(name, -2);
            }
            _items = rows.Select(r => r.FirstOrDefault()).ToArray();
            SetRows(rows);

            var result = ShowDialog();
            selected_index = result == DialogResult.OK ? SelectedIndex : -1;
            return result;
        }

        private void SetRows(string[][] rows)
        {
            _listView.Items.Clear();
            _listView.Items.AddRange(rows.Select(r => new ListViewItem(r)).ToArray());
        }

        private void Select(int[] indexes)
        {
            _listView.SelectedIndices.Clear();
            foreach (var index in indexes ?? new int[0])
            {
                if (index >= 0 && index < _listView.Items.Count)
                {
                    _listView.SelectedIndices.Add(index);
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Each column as wide as its rows and header: a blank column stands last meanwhile, since -2 makes the last one fill the list.
            var blank = _listView.Columns.Add("");
            foreach (ColumnHeader column in _listView.Columns)
            {
                column.Width = -2;
            }
            _listView.Columns.Remove(blank);
            // The form as wide as the columns need, where the list (at the size kept last time) is narrower; the last column fills what is left.
            Width += Math.Max(0, _listView.Columns.Cast<ColumnHeader>().Sum(c => c.Width) + SystemInformation.VerticalScrollBarWidth - _listView.ClientSize.Width);
            _listView.Columns[_listView.Columns.Count - 1].Width = -2;
        }

        private sealed class WindowHandle : IWin32Window
        {
            public WindowHandle(IntPtr handle) { Handle = handle; }
            public IntPtr Handle { get; }
        }
    }
}
