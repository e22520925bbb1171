/*
 * Shows a dialog listing Content Server members and returns the one the user selects in
 * SelectedUser. ShowForm fills the list from GetUsers with an empty string. The Search button
 * replaces that list with the results of SearchMembers for the chosen column, the typed text and,
 * when shown and checked, groups. ShowMembers is the one place rows are built, and each row keeps
 * its MemberInfo in Tag so selection can read it back.
 */
using System.Linq;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;
using PriraTor.PluginUtils.Forms;
using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;

namespace PriraTor.Plugins.LivelinkECM.Forms
{
    /// <summary>
    /// Lets the user pick a member: it opens on the members of the user's department, and searches by name,
    /// first or last name or email (groups too, where allowed).
    /// </summary>
    public class BrowseMembers_Form : BaseForm
    {
        /// <summary>
        /// Item order must match SearchColumns, as the search casts the selected index straight to
        /// that enum.
        /// </summary>
        private readonly ComboBox _columnBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 100 };
        private readonly TextBox _searchBox = new TextBox { Dock = DockStyle.Fill };
        private readonly CheckBox _groupsBox = new CheckBox { Text = "Groups", Dock = DockStyle.Right, Width = 70 };
        private readonly Button _searchButton = new Button { Text = "Search", Dock = DockStyle.Right };
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private Connection _connection;

        public BrowseMembers_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
            Name = "BrowseMembers_Form";
            StartPosition = FormStartPosition.CenterParent;
            _columnBox.Items.AddRange(new object[] { "Name", "First Name", "Last Name", "Email" });
            // Index 0 (Name) is preselected so a search always has a column.
            _columnBox.SelectedIndex = 0;
            foreach (var column in new[] { "Name", "First Name", "Last Name", "Email", "Department" })
            {
                _list.Columns.Add(column, 100);
            }
            var search = new Panel { Dock = DockStyle.Top, Height = 26 };
            search.Controls.AddRange(new Control[] { _searchBox, _groupsBox, _searchButton, _columnBox });
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, _okButton });
            Controls.Add(_list);
            Controls.Add(search);
            Controls.Add(buttons);
            AcceptButton = _okButton;
            CancelButton = cancel;
            // SelectedUser follows the list selection and is set to null whenever no row is
            // selected.
            _list.SelectedIndexChanged += (s, e) =>
            {
                SelectedUser = _list.SelectedItems.Count > 0 ? (MemberInfo)_list.SelectedItems[0].Tag : null;
                _okButton.Enabled = SelectedUser != null;
            };
            // The column list is in SearchColumns order.
            _searchButton.Click += (s, e) => ShowMembers(_connection.LLProxy.Connector.SearchMembers(0, (SearchColumns)_columnBox.SelectedIndex, _searchBox.Text, _groupsBox.Checked));
        }

        /// <summary>
        /// The member picked last.
        /// </summary>
        public MemberInfo SelectedUser { get; private set; }

        public DialogResult ShowForm(Connection connection, string title, bool allow_groups, SettingStores store)
        {
            _connection = connection;
            Text = title;
            SettingsStore = store;
            // Hiding the box does not uncheck it, but it starts unchecked and cannot be ticked
            // while hidden, so groups are searched only when allowed.
            _groupsBox.Visible = allow_groups;
            ShowMembers(connection.LLProxy.Connector.GetUsers(""));
            return ShowDialog();
        }

        private void ShowMembers(MemberInfo[] members)
        {
            _list.Items.Clear();
            // A null result becomes an empty array, so a search that returns nothing just empties
            // the list.
            _list.Items.AddRange((members ?? new MemberInfo[0]).Select(m => new ListViewItem(new[] { m.UserName, m.FirstName, m.LastName, m.Email, m.Department }) { Tag = m }).ToArray());
        }
    }
}
