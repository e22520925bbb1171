using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    /// <summary>
    /// A search dialog: the user picks a search field, enters a filter and searches; the results show in the
    /// display members' columns and the chosen row is the selection. Without search fields the search runs once
    /// on opening (the caller's delegate gives the whole list).
    /// </summary>
    internal abstract class BaseSearch_Form : Form
    {
        /// <summary>The items matching filter_value in search_field (null without search fields), at most max_results.</summary>
        public delegate IEnumerable<object> SearchDelegate(string search_field, string filter_value, int max_results);

        const int MAX_RESULTS = 100;

        readonly ComboBox _field = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left };
        readonly TextBox _filter = new TextBox { Dock = DockStyle.Fill };
        readonly Button _search = new Button { Text = "Search", Dock = DockStyle.Right };
        readonly Button _add = new Button { Text = "Add", Visible = false };
        readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
        readonly Button _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        readonly BindingSource _results = new BindingSource();
        SearchDelegate _searchDelegate;

        protected abstract IList<SearchField> SearchFields { get; }

        protected abstract IList<DisplayMember> DisplayMembers { get; }

        protected IContext Context { get; private set; }

        protected bool ShowAddButton
        {
            get => _add.Visible;
            set => _add.Visible = value;
        }

        protected BaseSearch_Form()
        {
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.AddRange(new Control[] { _filter, _field, _search });
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.AddRange(new Control[] { _cancel, _ok, _add });
            Controls.AddRange(new Control[] { _grid, top, bottom });
            AcceptButton = _search;
            CancelButton = _cancel;
            _grid.DataSource = _results;
            _search.Click += (sender, e) => Search();
            _add.Click += (sender, e) => OnAddButtonClick();
            _grid.CellDoubleClick += (sender, e) => { DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Shows the dialog; delay_show false searches on opening when there is nothing to search on. max_results,
        /// when given, are the rows shown first. selected_item is the chosen row on OK.
        /// </summary>
        public DialogResult ShowDialog<T>(IContext context, ISetting form_position, IWin32Window owner, string title, SearchDelegate search,
            bool delay_show, IEnumerable<object> max_results, out T selected_item)
        {
            Context = context;
            Text = title;
            _searchDelegate = search;
            // The rows' type, for a grid that finds each column's property when it binds (Mono's, as the form shows): a
            // list of object, as SetResults and AppendSearchResultAndSelect give later, has none, and its cells stay empty.
            _results.DataSource = typeof(T);
            foreach (var member in DisplayMembers)
                _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = member.Name, HeaderText = member.Header });
            var fields = SearchFields ?? new List<SearchField>();
            _field.Items.AddRange(fields.ToArray<object>());
            _field.Visible = _filter.Visible = _search.Visible = fields.Count > 0;
            if (fields.Count > 0)
                _field.SelectedIndex = 0;
            if (max_results != null)
                SetResults(max_results);
            else if (!delay_show && fields.Count == 0)
                Load += (sender, e) => Search();
            var result = DialogHelper.ShowDialog(context, this, form_position, owner);
            selected_item = result == DialogResult.OK && _results.Current is T item ? item : default;
            return selected_item == null ? DialogResult.Cancel : result;
        }

        void Search()
        {
            UseWaitCursor = true;
            try
            {
                SetResults(_searchDelegate((_field.SelectedItem as SearchField)?.Name, _filter.Text, MAX_RESULTS));
            }
            catch (System.Exception ex)
            {
                Context.LogException(LogLevel.Error, ex, false);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        void SetResults(IEnumerable<object> items)
        {
            _results.DataSource = items?.ToList() ?? new List<object>();
        }

        /// <summary>Adds a new item (the Add button, shown by ShowAddButton).</summary>
        protected virtual void OnAddButtonClick()
        {
        }

        /// <summary>Adds the item to the results and selects it.</summary>
        protected void AppendSearchResultAndSelect(object item)
        {
            _results.Add(item);
            _results.Position = _results.Count - 1;
        }
    }
}
