/*
 * A modal form shows rows in a details ListView and lets the user accept one. One ShowDialog
 * overload takes ready-made columns and rows and hides the search controls. The other stores a
 * property set, a property name and a filter, and queries the connector through GetSearchResults,
 * which rebuilds the list each time a search runs. OK, Enter in the list and double-click all go
 * through CloseForm, which records the selected row's Tag. The lookup overload returns that record
 * only on OK. Window settings are loaded on Shown and saved on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorsaRix.Interfaces;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    internal class LookupList_Form : Form
    {
        private const string MODULE_NAME = "LookupList_Form";
        private Connection_Class _connection;
        /// <summary>
        /// Column whose header matches _propertyName, ignoring case; it is 0 when no header matches
        /// or no search has run.
        /// </summary>
        private int _propertyColumnIndex;
        private string _propertySetName;
        private string _propertyName;
        private string _filterString;
        /// <summary>
        /// Set only by CloseForm and read back by the lookup ShowDialog.
        /// </summary>
        private FieldOption _selectedItem; 

        private IContainer components;
        private Button OK_Button;
        private Button Cancel_Button;
        private ListView ListView;
        private TableLayoutPanel Main_TableLayoutPanel;
        private FlowLayoutPanel Buttons_FlowLayoutPanel;
        private Button Search_Button;
        private TextBox Search_TextBox;
        private ToolTip Main_ToolTip;

        internal LookupList_Form(Connection_Class connection)
        {
            InitializeComponent();
            _connection = connection;
        }

        /// <summary>
        /// Columns and rows are appended to whatever the list already holds. Callers read the
        /// choice through SelectedItem or SelectedItems.
        /// </summary>
        internal DialogResult ShowDialog(string form_title, ColumnHeader[] columns, ListViewItem[] rows)
        {
            ListView.Columns.AddRange(columns);
            ListView.Items.AddRange(rows);
            Search_TextBox.Visible = false;
            Search_Button.Visible = false;
            ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            Text = form_title;

            return ShowDialog();
        }

        internal DialogResult ShowDialog(string form_title, string property_set_name, string property_name, string filter_string, out FieldOption selected_item)
        {
            _propertySetName = property_set_name;
            _propertyName = property_name;
            _filterString = filter_string;
            // Assigned before anything else so the out value is null on every path except OK.
            selected_item = null;
            Text = form_title;

            // With an empty filter the list starts empty, so Shown focuses the search box instead.
            if (!string.IsNullOrEmpty(filter_string))
            {
                Search_TextBox.Text = filter_string;
                GetSearchResults();
            }

            var result = ShowDialog();
            if (result == DialogResult.OK)
                selected_item = _selectedItem;

            return result;
        }

        private void GetSearchResults()
        {
            FormUtil.SetWaitCursor(this);
            try
            {
                if (!_connection.IXConnector.GetPropertySetFieldOptions(_propertySetName, _propertyName, _filterString, out FieldOptions strFieldOptions))
                {
                    _connection.PluginLogger.LogWarnNormal(_connection.IXConnector.LastErrorMessage);
                    MessageBox.Show(_connection.IXConnector.LastErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Clear results
                ListView.Clear();
                // Clear removes columns as well as items, so both are rebuilt below. A property
                // missing from the columns falls back to the first column.
                _propertyColumnIndex = 0;

                // Get result rows from the Property Set Collection
                if (strFieldOptions != null && strFieldOptions.Count() > 0)
                {
                    var count_of_columns = strFieldOptions.Columns.Count();
                    var columns = new ColumnHeader[count_of_columns];

                    for (int i = 0; i < count_of_columns; i++)
                    {
                        columns[i] = new ColumnHeader();
                        columns[i].Text = strFieldOptions.Columns[i].Name;

                        // If several headers match, the last one wins.
                        if (string.Compare(_propertyName, columns[i].Text, true) == 0)
                            _propertyColumnIndex = i;
                    }

                    // Populate each row
                    var rows = new List<ListViewItem>();
                    foreach (var field_option in strFieldOptions)
                    {
                        // Values follow Columns order, so for columns Code and Name the item text
                        // is the Code value and Name becomes its single subitem.
                        var strings = strFieldOptions.Columns.Select(c => field_option.GetValue(c));
                        var item = new ListViewItem(strings.First());
                        item.SubItems.AddRange(strings.Skip(1).ToArray());
                        // Kept so that CloseForm can hand back the record behind the row.
                        item.Tag = field_option;
                        rows.Add(item);
                    }
                    ListView.Columns.AddRange(columns);
                    ListView.Items.AddRange(rows.ToArray());
                    ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
            finally
            {
                // Runs on the early return and on exceptions alike.
                FormUtil.SetDefaultCursor(this);
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // With nothing selected the form stays open and only a warning is logged.
            if (!CloseForm())
                _connection.PluginLogger.LogWarnNormal("Please select a record.");
        }

        internal ListViewItem SelectedItem
        {
            // Throws when no row is selected, so check SelectedItems first.
            get { return ListView.SelectedItems[0]; }
        }

        internal ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return ListView.SelectedItems; }
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void LookupList_Form_Shown(object sender, EventArgs e)
        {
            _connection.PluginSettings.LoadFormSettings(SettingStores.PluginJob, this);

            // If there are results, focus the list otherwise focus the search box
            if (ListView.Items.Count > 0)
            {
                // Selecting the row raises SelectedIndexChanged, which fills the search box.
                ListView.Items[0].Selected = true;
                ListView.Focus();
            }
            else
                Search_TextBox.Focus();
        }

        /// <summary>
        /// Close the Look Up form when the \r character is typed
        /// </summary>
        private void ListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no selection this does nothing.
            if (e.KeyChar == '\r')
                CloseForm();
        }

        private void LookupList_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            _connection.PluginSettings.SaveFormSettings(SettingStores.PluginJob, this);
        }

        private void Search_Button_Click(object sender, EventArgs e)
        {
            // The typed text replaces the filter passed to ShowDialog.
            _filterString = Search_TextBox.Text;
            GetSearchResults();
        }

        private void Search_TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                _filterString = Search_TextBox.Text;
                GetSearchResults();
            }
        }

        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            CloseForm();
        }

        private bool CloseForm()
        {
            if (ListView.SelectedItems.Count > 0)
            {
                // `as` yields null when Tag is not a FieldOption, for example rows from the static
                // overload without tags.
                _selectedItem = ListView.SelectedItems[0].Tag as FieldOption;
                DialogResult = DialogResult.OK;
                Close();
                return true;
            }
            return false;
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected row's property-column cell into the search box.
            if(ListView.SelectedItems.Count>0)
                Search_TextBox.Text = ListView.SelectedItems[0].SubItems[_propertyColumnIndex].Text;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows: search box and button, then the list spanning both columns, then
        /// right-aligned OK/Cancel. With no AcceptButton set, Enter is handled by the KeyPress
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(LookupList_Form));
            OK_Button = new Button();
            Cancel_Button = new Button();
            ListView = new ListView();
            Main_TableLayoutPanel = new TableLayoutPanel();
            Search_Button = new Button();
            Buttons_FlowLayoutPanel = new FlowLayoutPanel();
            Search_TextBox = new TextBox();
            Main_ToolTip = new ToolTip(components);
            Main_TableLayoutPanel.SuspendLayout();
            Buttons_FlowLayoutPanel.SuspendLayout();
            SuspendLayout();

            // OK_Button
            OK_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OK_Button.AutoSize = true;
            OK_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            OK_Button.Location = new Point(3, 3);
            OK_Button.MinimumSize = new Size(95, 30);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(95, 30);
            OK_Button.TabIndex = 1;
            OK_Button.Text = "OK";
            Main_ToolTip.SetToolTip(OK_Button, "Accept the selected result");
            OK_Button.UseVisualStyleBackColor = true;
            OK_Button.Click += OK_Button_Click;

            // Cancel_Button
            Cancel_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Cancel_Button.AutoSize = true;
            Cancel_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Cancel_Button.Location = new Point(104, 3);
            Cancel_Button.MinimumSize = new Size(95, 30);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new Size(95, 30);
            Cancel_Button.TabIndex = 2;
            Cancel_Button.Text = "Cancel";
            Main_ToolTip.SetToolTip(Cancel_Button, "Cancel this operation");
            Cancel_Button.UseVisualStyleBackColor = true;
            Cancel_Button.Click += Cancel_Button_Click;

            // ListView
            Main_TableLayoutPanel.SetColumnSpan(ListView, 2);
            ListView.Dock = DockStyle.Fill;
            ListView.FullRowSelect = true;
            ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListView.HideSelection = false;
            ListView.Location = new Point(1, 37);
            ListView.Margin = new Padding(1);
            ListView.MultiSelect = false;
            ListView.Name = "ListView";
            ListView.ShowGroups = false;
            ListView.Size = new Size(650, 316);
            ListView.TabIndex = 8;
            ListView.UseCompatibleStateImageBehavior = false;
            ListView.View = View.Details;
            ListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            ListView.DoubleClick += ListView_DoubleClick;
            ListView.KeyPress += ListView_KeyPress;

            // Main_TableLayoutPanel
            Main_TableLayoutPanel.AutoSize = true;
            Main_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Main_TableLayoutPanel.ColumnCount = 2;
            Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            Main_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            Main_TableLayoutPanel.Controls.Add(Search_Button, 1, 0);
            Main_TableLayoutPanel.Controls.Add(ListView, 0, 1);
            Main_TableLayoutPanel.Controls.Add(Buttons_FlowLayoutPanel, 1, 2);
            Main_TableLayoutPanel.Controls.Add(Search_TextBox, 0, 0);
            Main_TableLayoutPanel.Dock = DockStyle.Fill;
            Main_TableLayoutPanel.Location = new Point(0, 0);
            Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            Main_TableLayoutPanel.RowCount = 3;
            Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            Main_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            Main_TableLayoutPanel.RowStyles.Add(new RowStyle());
            Main_TableLayoutPanel.Size = new Size(652, 396);
            Main_TableLayoutPanel.TabIndex = 9;

            // Search_Button
            Search_Button.Anchor = AnchorStyles.Left;
            Search_Button.AutoSize = true;
            Search_Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Search_Button.Location = new Point(447, 3);
            Search_Button.MinimumSize = new Size(95, 30);
            Search_Button.Name = "Search_Button";
            Search_Button.Size = new Size(95, 30);
            Search_Button.TabIndex = 12;
            Search_Button.Text = "Search";
            Main_ToolTip.SetToolTip(Search_Button, "Submit the lookup query");
            Search_Button.UseVisualStyleBackColor = true;
            Search_Button.Click += Search_Button_Click;

            // Buttons_FlowLayoutPanel
            Buttons_FlowLayoutPanel.AutoSize = true;
            Buttons_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Buttons_FlowLayoutPanel.Controls.Add(Cancel_Button);
            Buttons_FlowLayoutPanel.Controls.Add(OK_Button);
            Buttons_FlowLayoutPanel.Dock = DockStyle.Fill;
            Buttons_FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            Buttons_FlowLayoutPanel.Location = new Point(447, 357);
            Buttons_FlowLayoutPanel.Name = "Buttons_FlowLayoutPanel";
            Buttons_FlowLayoutPanel.Size = new Size(202, 36);
            Buttons_FlowLayoutPanel.TabIndex = 10;
            Buttons_FlowLayoutPanel.WrapContents = false;

            // Search_TextBox
            Search_TextBox.Anchor = AnchorStyles.Right;
            Search_TextBox.Location = new Point(62, 8);
            Search_TextBox.Name = "Search_TextBox";
            Search_TextBox.Size = new Size(379, 20);
            Search_TextBox.TabIndex = 11;
            Main_ToolTip.SetToolTip(Search_TextBox, "Enter a value for the desired property");
            Search_TextBox.KeyPress += Search_TextBox_KeyPress;

            // LookupList_Form
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(652, 396);
            Controls.Add(Main_TableLayoutPanel);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = MODULE_NAME;
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Lookup List Dialog";
            FormClosing += LookupList_Form_FormClosing;
            Shown += LookupList_Form_Shown;
            Main_TableLayoutPanel.ResumeLayout(false);
            Main_TableLayoutPanel.PerformLayout();
            Buttons_FlowLayoutPanel.ResumeLayout(false);
            Buttons_FlowLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
