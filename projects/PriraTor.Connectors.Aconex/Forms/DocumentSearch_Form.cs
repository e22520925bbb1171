/*
 * A modal search dialog that finds a project's documents by number, revision and title and lets
 * the user pick one or more results. ShowDialog stores the context, HTTP client and project id
 * before showing the form. The Search button or Enter in any text box runs SearchDocuments, which
 * first stops any running search, then builds a query, awaits the client's search and binds the
 * results to the grid under fixed columns. The cancellation source and task fields are shared by
 * SearchDocuments and Cancel, which also runs when the form closes. OK is enabled only while a row
 * is selected, and SelectedDocuments reads the documents bound to those rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Client.Tools;

namespace PriraTor.Connectors.Aconex.Forms
{
	internal partial class DocumentSearch_Form : Form
	{
		private IContext _context;
		private AconexHttpClient _httpClient;
		private string _projectId;
		/// <summary>
		/// Together with _task this is set by SearchDocuments and disposed and cleared by Cancel; a
		/// null _task means no search is tracked.
		/// </summary>
		private System.Threading.CancellationTokenSource _cts;
		private System.Threading.Tasks.Task<RegisterSearch> _task;

		public DocumentSearch_Form()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Use this overload rather than the base ShowDialog, since the search code needs the
		/// fields set here. OK starts disabled because no rows are bound yet.
		/// </summary>
		public DialogResult ShowDialog(IContext context, AconexHttpClient http_client, string project_id, ISetting form_position, IWin32Window owner)
		{
			this._context = context;
			this._httpClient = http_client;
			this._projectId = project_id;

			UpdateOkButton();

			return DialogHelper.ShowDialog(context, this, form_position, owner);
		}

		public bool AllowMultiSelect
		{
			get
			{
				return Results_DataGridView.MultiSelect;
			}
			set
			{
				Results_DataGridView.MultiSelect = value;
			}
		}

		/// <summary>
		/// A row whose bound item is not a Document yields a null entry.
		/// </summary>
		public IEnumerable<Document> SelectedDocuments => Results_DataGridView.SelectedRows.OfType<DataGridViewRow>().Select(row => row.DataBoundItem as Document);

		private void Search_Button_Click(object sender, EventArgs e) => SearchDocuments();

		private void OK_Button_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void Cancel_Button_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Gives a running search up to 500 ms to stop before the form closes.
		/// </summary>
		private void DocumentSearch_Form_FormClosing(object sender, FormClosingEventArgs e) => Cancel(500);

		/// <summary>
		/// Errors are logged rather than shown, and cancellation ends the method silently; the
		/// finally block restores the cursor in every case.
		/// </summary>
		private async void SearchDocuments()
		{
			FormUtil.SetWaitCursor(this);

			try
			{
				// A timeout of -1 waits without limit for any earlier search to abort, so only one
				// search task is tracked at a time.
				Cancel(-1);

				// Old results are cleared first, so OK stays disabled if this search is rejected
				// or fails.
				Results_DataGridView.DataSource = null;
				UpdateOkButton();

				// Build up a Lucene query with the specified documentnumber, revision and title
				var query_parts = new Dictionary<string, string>();
				if (!String.IsNullOrEmpty(DocumentNumber_TextBox.Text))
				{
					// A number with a space or colon stops the whole search with a message;
					// revision and title get no such check.
					if (DocumentNumber_TextBox.Text.Contains(" ") || DocumentNumber_TextBox.Text.Contains(":"))
					{
						MessageBox.Show("API does not support searching for Document Numbers containing spaces or colons", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					query_parts.Add("docno", LuceneUtil.FormatValueWithOptionalWildcards(DocumentNumber_TextBox.Text));
				}
				if (!String.IsNullOrEmpty(Revision_TextBox.Text))
				{
					query_parts.Add("revision", LuceneUtil.FormatValueWithOptionalWildcards(Revision_TextBox.Text));
				}
				if (!String.IsNullOrEmpty(Title_TextBox.Text))
				{
					query_parts.Add("title", LuceneUtil.FormatValueWithOptionalWildcards(Title_TextBox.Text));
				}

				var returned_params = new List<string>();
				returned_params.Add("docno");
				returned_params.Add("title");
				returned_params.Add("revision");
				returned_params.Add("statusid");
				returned_params.Add("discipline");
				returned_params.Add("doctype");

				// With number and title filled, the query reads "docno:A AND title:B", where A and
				// B are the values formatted by LuceneUtil; with all boxes empty it is an empty
				// string.
				var query = String.Join(" AND ", query_parts.Select(kvp => kvp.Key + ":" + kvp.Value));
				_context.LogDebugMessage(LogLevel.Debug, "Executing search query '" + query + "'");

				_cts = new System.Threading.CancellationTokenSource();
				_task = _httpClient.SearchDocumentsAsync(_projectId, query, returned_params, _cts.Token);

				_context.LogDebugMessage(LogLevel.Debug, "Waiting for search results");
				var search = await _task;
				_context.LogDebugMessage(LogLevel.Debug, String.Format("{0} document(s) returned", search.SearchResults.Count));

				// Results are dropped if this check finds _cts cleared or cancelled.
				if (_cts != null && !_cts.IsCancellationRequested)
				{
					// Columns are rebuilt on each search with auto-generation off, so only these
					// six properties show, in this order.
					Results_DataGridView.AutoGenerateColumns = false;
					Results_DataGridView.Columns.Clear();
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "DocumentNumber",
						HeaderText = "Document Number",
						DataPropertyName = "DocumentNumber"
					});
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "Title",
						HeaderText = "Title",
						DataPropertyName = "Title"
					});
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "Revision",
						HeaderText = "Revision",
						DataPropertyName = "Revision"
					});
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "DocumentStatus",
						HeaderText = "Status",
						DataPropertyName = "DocumentStatus"
					});
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "Discipline",
						HeaderText = "Discipline",
						DataPropertyName = "Discipline"
					});
					Results_DataGridView.Columns.Add(new DataGridViewTextBoxColumn
					{
						Name = "DocumentType",
						HeaderText = "Type",
						DataPropertyName = "DocumentType"
					});
					Results_DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

					Results_DataGridView.DataSource = search.SearchResults;
					Results_DataGridView.Focus();

					// Selecting the first row raises SelectionChanged, which enables OK.
					if (Results_DataGridView.RowCount > 0)
					{
						Results_DataGridView.Rows[0].Selected = true;
					}

					UpdateOkButton();
				}
			}
			catch (OperationCanceledException)
			{
				return;
			}
			catch (AggregateException ae)
			{
				// Only the first inner exception of the flattened aggregate is logged.
				_context.LogException(LogLevel.Error, ae.Flatten().InnerException, false);
			}
			catch (Exception ex)
			{
				_context.LogException(LogLevel.Error, ex, false);
			}
			finally
			{
				FormUtil.SetDefaultCursor(this);
			}
		}

		private void Results_DataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter accepts the dialog only when a row is selected; otherwise the key is left to
			// the grid.
			if (e.KeyCode == Keys.Enter && Results_DataGridView.SelectedRows.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				e.Handled = true;
			}
		}

		private void Results_DataGridView_SelectionChanged(object sender, EventArgs e) => UpdateOkButton();

		/// <summary>
		/// The three text boxes share this behaviour: Enter starts a search.
		/// </summary>
		private void DocumentNumber_TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SearchDocuments();
			}
		}

		private void Title_TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SearchDocuments();
			}
		}

		private void Revision_TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				SearchDocuments();
			}
		}

		/// <summary>
		/// A negative timeout waits indefinitely and a positive one caps the wait. Whatever
		/// happens, the finally block disposes and clears both fields, disposing the task only once
		/// it has completed, because disposing an unfinished task throws.
		/// </summary>
		private void Cancel(int timeout_milliseconds)
		{
			try
			{
				if (_task != null && !_task.IsCompleted)
				{
					_context.LogDebugMessage(LogLevel.Debug, "Cancelling search task");
					_cts.Cancel();

					_context.LogDebugMessage(LogLevel.Debug, "Waiting for task to abort");
					_task.Wait(timeout_milliseconds);
				}
			}
			catch (OperationCanceledException)
			{
				return;
			}
			catch (Exception ex)
			{
				_context.LogException(LogLevel.Warning, ex, false);
			}
			finally
			{
				if (_cts != null)
				{
					_cts.Dispose();
					_cts = null;
				}
				if (_task != null)
				{
					if (_task.IsCompleted)
					{
						_task.Dispose();
					}
					_task = null;
				}
			}
		}

		private void UpdateOkButton()
		{
			OK_Button.Enabled = Results_DataGridView.SelectedRows.Count > 0;
		}
	}
}
