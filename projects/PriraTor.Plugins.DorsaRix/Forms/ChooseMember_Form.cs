/*
 * Builds a check list of the connection's coworkers and of the groups of every library domain,
 * then returns the ticked entries as typed arrays. Each row carries its source object in Tag, and
 * the type column tells users from groups. SelectedCoWorkers and SelectedGroups filter the ticked
 * rows by Tag type, so both can be read from the same ticks after the dialog closes.
 */
using System.Linq;
using System.Windows.Forms;
using DorsaRix.Interfaces;
using PriraTor.PluginUtils.Forms;

namespace PriraTor.Plugins.DorsaRix.Forms
{
    /// <summary>
    /// Lets the user tick coworkers and the groups of the library's domains, for example the players of a workflow.
    /// </summary>
    internal class ChooseMember_Form : BaseForm
    {
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };

        internal ChooseMember_Form(Connection_Class connection, string title) : base(connection.PluginSettings, connection.PluginLogger)
        {
            Name = "ChooseMember_Form";
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 300);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_listView);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            _listView.Columns.Add("Name", 240);
            _listView.Columns.Add("Type", 80);

            var client = connection.IXConnector;
            // A failed coworker query is shown to the user but does not stop the form, which then
            // goes on without user rows.
            if (!client.GetCoWorkers(out CoWorker_Class[] coworkers))
            {
                MessageBox.Show("GetCoWorkers Error: " + client.LastErrorMessage);
            }
            foreach (var coworker in coworkers ?? new CoWorker_Class[0])
            {
                // A row reads as first name, last name and user name in brackets, for example
                // "First Last (user)".
                Add($"{coworker.Firstname} {coworker.Lastname} ({coworker.Username})", "User", coworker);
            }

            // Groups belong to a domain, and the library's top nodes are its domains.
            Node_Class[] domains = null;
            if (client.GetLibraryNodes(ref domains))
            {
                foreach (var domain in domains.Where(d => d.Type == NodeType_Enum.Domain))
                {
                    // A domain whose groups cannot be read is skipped without a message, unlike
                    // the coworker query.
                    if (client.GetDomainGroups(domain.Name, out Group_Class[] groups))
                    {
                        foreach (var group in groups)
                        {
                            Add($"{group.GroupName} ({group.DomainName})", "Group", group);
                        }
                    }
                }
            }
        }

        internal CoWorker_Class[] SelectedCoWorkers => Checked<CoWorker_Class>();

        internal Group_Class[] SelectedGroups => Checked<Group_Class>();

        private void Add(string name, string type, object member)
        {
            _listView.Items.Add(new ListViewItem(new[] { name, type }) { Tag = member });
        }

        private T[] Checked<T>()
        {
            // OfType keeps only the ticked rows whose Tag is a T, in list order, so one set of
            // ticks yields the coworkers and the groups separately.
            return _listView.CheckedItems.Cast<ListViewItem>().Select(i => i.Tag).OfType<T>().ToArray();
        }
    }
}
