/*
 * ShowSelectEmailsForm is the entry point. It connects the session and lists the emails, then
 * fills one row per email and keeps the EmailItem in the row's Tag. It applies the saved column
 * widths, sort and bounds, and shows the dialog. Afterwards it writes the layout back into the
 * same settings object, whatever the result. Sort and the column-click handler both read and write
 * _settings, so the form must be shown through ShowSelectEmailsForm, which sets _settings first.
 * ShowBody fills the lower pane from the selected row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pop3Connector.Pop3;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Common;

namespace Pop3Connector.Forms
{
    /// <summary>
    /// Lists the mailbox's emails that the download options let through, above the body of the one selected; the
    /// emails selected on OK are the ones to download. The layout (column widths, sort, splitter, position) is read
    /// from the form settings and written back to them.
    /// </summary>
    internal class SelectEmails_Form : Form
    {
        /// <summary>
        /// There is one key per list column, in column order, so a column index picks its key. A
        /// null subject or sender sorts as empty text. A Received text that does not parse as a
        /// date sorts as DateTime.MinValue, first when ascending. Size sorts by byte count, not by
        /// the formatted text.
        /// </summary>
        private static readonly Func<EmailItem, IComparable>[] SortKeys =
        {
            email => email.Subject ?? "",
            email => email.From ?? "",
            email => DateTime.TryParse(email.Received, out var received) ? received : DateTime.MinValue,
            email => email.NumAttachments,
            email => email.SizeInBytes,
        };

        private readonly ListView _emails = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly TextBox _body = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
        private readonly SplitContainer _splitter = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        private SelectEmailsFormSettings _settings;

        public SelectEmails_Form()
        {
            Text = "Select Emails";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(720, 520);
            foreach (var column in new[] { "Subject", "From", "Received", "Attachments", "Size" })
                _emails.Columns.Add(column, 130);
            _emails.SelectedIndexChanged += (sender, e) => ShowBody();
            // A click on a different column sorts it ascending, and a click on the column already
            // sorted ascending sorts it descending. For example, with column 1 ascending, clicking
            // column 1 gives descending, and clicking column 2 gives ascending.
            _emails.ColumnClick += (sender, e) => Sort(e.Column, e.Column != _settings.SortColumn || !_settings.SortAscending);
            _splitter.Panel1.Controls.Add(_emails);
            _splitter.Panel2.Controls.Add(_body);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_splitter);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Load += (sender, e) =>
            {
                // The saved distance is used only when it is positive and leaves room for
                // Panel2MinSize below it. It runs on Load, after ShowSelectEmailsForm has set
                // _settings.
                if (_settings.SplitterDistance > 0 && _settings.SplitterDistance < _splitter.Height - _splitter.Panel2MinSize)
                    _splitter.SplitterDistance = _settings.SplitterDistance;
            };
        }

        /// <summary>Connects the session and lists its emails; selected_emails is set only on OK.</summary>
        public DialogResult ShowSelectEmailsForm(IContext context, EmailConnectionOptions connection_options, EmailDownloadOptions download_options, SelectEmailsFormSettings form_settings, Pop3Session session, ref EmailItem[] selected_emails)
        {
            // The emails are listed only after a successful connect. A failure from either call is
            // logged with its error text, and the form is never shown.
            if (!session.Connect(connection_options, out string error) || !session.GetAvailableEmails(context, download_options, out EmailItem[] emails, out error))
            {
                context.LogUserErrorMessage(string.Concat("Unable to list the emails on the POP3 server - ", error));
                return DialogResult.Abort;
            }

            _settings = form_settings;
            // A null email array leaves the list empty. Sorting and the OK result read each email
            // from Tag, not from the shown text.
            foreach (var email in emails ?? new EmailItem[0])
            {
                _emails.Items.Add(new ListViewItem(new[] { email.Subject, email.From, email.Received, email.NumAttachments.ToString(), CommonFunctions.FormatFileSize(email.SizeInBytes) }) { Tag = email });
            }
            var widths = _settings.ColumnWidths;
            // Saved widths apply only when there is exactly one for each of the five columns.
            if (widths != null && widths.Length == _emails.Columns.Count)
            {
                for (int i = 0; i < widths.Length; i++)
                    _emails.Columns[i].Width = widths[i];
            }
            // A saved sort column outside SortKeys is ignored, leaving the rows in the order the
            // session listed them.
            if (_settings.SortColumn >= 0 && _settings.SortColumn < SortKeys.Length)
                Sort(_settings.SortColumn, _settings.SortAscending);
            if (_settings.FormPosition?.IsSet == true)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(_settings.FormPosition.Left, _settings.FormPosition.Top, _settings.FormPosition.Width, _settings.FormPosition.Height);
            }

            var result = ShowDialog(context.OwnerWindow);

            // When the window is maximised or minimised, RestoreBounds gives its normal-state
            // size. The layout is saved on Cancel as well as OK.
            var bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            _settings.FormPosition = new WindowPosition { Left = bounds.Left, Top = bounds.Top, Width = bounds.Width, Height = bounds.Height };
            _settings.ColumnWidths = _emails.Columns.Cast<ColumnHeader>().Select(column => column.Width).ToArray();
            _settings.SplitterDistance = _splitter.SplitterDistance;
            // On any result other than OK, the caller's array is left as it was passed.
            if (result == DialogResult.OK)
                selected_emails = _emails.SelectedItems.Cast<ListViewItem>().Select(item => (EmailItem)item.Tag).ToArray();
            return result;
        }

        private void Sort(int column, bool ascending)
        {
            _settings.SortColumn = column;
            _settings.SortAscending = ascending;
            // Multiplying by -1 reverses each comparison for descending order. Setting
            // ListViewItemSorter re-sorts the rows at once.
            _emails.ListViewItemSorter = Comparer<ListViewItem>.Create((a, b) => (ascending ? 1 : -1) * SortKeys[column]((EmailItem)a.Tag).CompareTo(SortKeys[column]((EmailItem)b.Tag)));
        }

        private void ShowBody()
        {
            // EmailItem is a value type, so the Tag is cast to a nullable to tell "nothing
            // selected" apart from an email.
            var email = (EmailItem?)_emails.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag;
            // An HTML body is shown as its text.
            _body.Text = email == null ? "" : email.Value.UseHTMLFormat ? WebUtility.HtmlDecode(Regex.Replace(email.Value.BodyText ?? "", "<[^>]*>", "")) : email.Value.BodyText;
        }
    }
}
