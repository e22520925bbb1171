/*
 * Fetches Objective keyword libraries and keywords through the EcmHttpClient into a TreeView and
 * returns the user's chosen node as a KeywordBrowseSelection. ShowDialog stores the settings and
 * then hands the form to the window manager. The Load event then runs SetupForm, which builds the
 * whole tree. In library mode a synthetic root lists every keyword library; otherwise the root is
 * one library with its keywords and narrower terms, fetched recursively. Selection changes drive
 * UpdateControls, and SelectKeyword builds the id and name paths before closing with OK; failures
 * are logged as warnings and not shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms;

/// <summary>
/// Form for Viewing, Browsing and Selecting a Keyword or Keyword Library in Objective WebTalk Content Server
/// </summary>
internal partial class KeywordBrowse_Form : Form
{
	private readonly ILogger _logger;
	private readonly IWindowManager _windowManager;

	/// <summary>
	/// Set only by SelectKeyword; ShowDialog hands it back only when the dialog result is OK and
	/// returns null otherwise.
	/// </summary>
	private KeywordBrowseSelection _selectedKeyword;

	private readonly EcmHttpClient _objectiveClient;
	private TreeNode _rootNode;
	private bool _showLibraryNodes;

	/// <summary>
	/// Library browsed in keyword mode; falls back to DEFAULT_KEYWORD_ID when the settings value is
	/// null or empty.
	/// </summary>
	private string _keywordLibraryId;

	//defaultKeywordLibraryId
	private const string DEFAULT_KEYWORD_ID = "dkwlA1";
	/// <summary>
	/// Key of the synthetic root node used in library mode; that node has no matching server
	/// object.
	/// </summary>
	private const string KEYWORDS_ROOT_ID = "dkw10";

	/// <summary>
	/// True while PopulateKeywordTreeView runs, so AfterExpand ignores expansions made during
	/// loading, such as the _rootNode.Expand() call.
	/// </summary>
	private bool _addingSubNodes;

	public KeywordBrowse_Form(ILogger logger, IWindowManager window_manager, EcmHttpClient objective_client)
	{
		_logger = logger;
		_windowManager = window_manager;
		_objectiveClient = objective_client;

		InitializeComponent();
	}

	/// <summary>
	/// The mode and library id are stored before the window manager shows the form, because the
	/// Load handler reads them to build the tree.
	/// </summary>
	public (DialogResult, KeywordBrowseSelection) ShowDialog(KeywordBrowseFormSettings settings, nint owner_handle)
	{
		_showLibraryNodes = settings.ShowLibraries;
		_keywordLibraryId = string.IsNullOrEmpty(settings.KeywordLibraryId) ? DEFAULT_KEYWORD_ID : settings.KeywordLibraryId;

		if (_showLibraryNodes)
		{
			Text = "PriraTor - Select Objective Keyword Library";
		}
		else
		{
			Text = "PriraTor - Select Objective Keyword";
		}

		_logger.LogInformation("Showing Objective Keyword Browse Form");
		var result = _windowManager.ShowDialog(this, settings.FormPosition, owner_handle);

		if (result == DialogResult.OK)
        {
            return (result, _selectedKeyword);
        }

        return (result, null);
    }


    /// <summary>
    /// Event handlers must be async void; SetupForm catches its own exceptions, so its body does
    /// not throw here.
    /// </summary>
    private async void KeywordBrowseForm_Load(object sender, EventArgs e)
	{
		await SetupForm();
	}

	private async Task SetupForm()
	{
		FormUtil.SetWaitCursor(this);

		// Disable while form populates
		Select_Button.Enabled = false;

		try
		{
			Keywords_ImageList.Images.Clear();

			await PopulateKeywordTreeView();

			Keyword_TreeView.Scrollable = true;
			Keyword_TreeView.BorderStyle = BorderStyle.FixedSingle;

			UpdateControls();
		}
		catch (Exception ex)
		{
			//yup - doesn't interrupt the user
			_logger.LogWarning(ex, ex.ToString());
		}
		finally
		{
			//reset the cursor
			FormUtil.SetDefaultCursor(this);
		}


	}

	private async Task PopulateKeywordTreeView()
	{
		try
		{
			_addingSubNodes = true;

			_logger.LogInformation("Populating Keywords Tree");

			// Clearing first makes Refresh rebuild the tree from scratch instead of appending
			// duplicate nodes.
			Keyword_TreeView.Nodes.Clear();
			Keyword_TreeView.ImageList = Keywords_ImageList;

			_logger.LogInformation("Adding Keyword Parent nodes");

			_logger.LogDebug($"Libraries only = {_showLibraryNodes}");

			if (_showLibraryNodes)
			{
				//Don't browse a keyword library, link purely at keyword library level
				var library_icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, Keywords_ImageList, NodeItemType.KeywordLibrary, "");
				// Library mode: the children of this root are libraries, requested 50 per page.
				_rootNode = Keyword_TreeView.Nodes.Add(KEYWORDS_ROOT_ID, "Keyword Libraries", library_icon_index, library_icon_index); //add Keyword Library parent node

				var keyword_library_pages = _objectiveClient.KeywordLibraries.RequestPaginated(50);

				await LoadKeywordsToTreeview(keyword_library_pages, _rootNode);
			}
			else
			{
				// Keyword mode: the root node takes the library's own id and name, and its
				// children come from the library's Root keywords.
				var request_builder = _objectiveClient.KeywordLibraries[_keywordLibraryId];
				var root_keyword_library = await request_builder.GetAsync();

				//get the given keyword library 
				var library_icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, Keywords_ImageList, NodeItemType.KeywordLibrary, "");
				_rootNode = Keyword_TreeView.Nodes.Add(root_keyword_library.Id, root_keyword_library.Name, library_icon_index, library_icon_index); //add Keyword Library parent node

				var keyword_pages = request_builder.Root.RequestPaginated(50);

				await LoadKeywordsToTreeview(keyword_pages, _rootNode);
			}

			// Sorting once after every node is added orders all levels by node text.
			Keyword_TreeView.Sort();
			// Expanding the root raises AfterExpand, but _addingSubNodes is still true, so the
			// selection does not move.
			_rootNode.Expand();


            _logger.LogInformation("Populating Tree Complete");
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}
		finally
		{
			_addingSubNodes = false;
		}
	}

	/// <summary>
	/// Each library becomes a child of top_node, and AddItem loads its root keywords beneath it. An
	/// exception stops later pages but keeps the nodes already added.
	/// </summary>
	private async Task LoadKeywordsToTreeview(IAsyncEnumerable<IPageResult<IList<ResponseKeywordLibrary>>> keyword_library_pages, TreeNode top_node)
	{
		try
		{
			await foreach (var page in keyword_library_pages)
			{

				foreach (var keyword_library in page.Content)
				{
					//link in the keywords and their narrower terms
					var request_builder = _objectiveClient.KeywordLibraries[keyword_library.Id].Root;

					var keyword_pages = request_builder.RequestPaginated(50);

					if (top_node != null)
					{
						await AddItem(top_node.Nodes, keyword_library, keyword_pages);
					}
					else
					{
						_logger.LogWarning("Parent node invalid or not specified");
					}
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}

	}

	/// <summary>
	/// Each keyword becomes a child of top_node, and AddItem loads its narrower terms beneath it,
	/// 50 per page.
	/// </summary>
	private async Task LoadKeywordsToTreeview(IAsyncEnumerable<IPageResult<IList<ResponseKeyword>>> keyword_pages, TreeNode top_node)
	{
		try
		{
			await foreach (var page in keyword_pages)
			{
				foreach (var keyword in page.Content)
				{
					var request_builder = _objectiveClient.Keywords[keyword.Id].Narrower;
					var narrower_pages = request_builder.RequestPaginated(50);

					if (top_node != null)
					{
						await AddItem(top_node.Nodes, keyword, narrower_pages);
					}
					else
					{
						_logger.LogWarning("Parent node invalid or not specified");
					}
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}

	}

	/// <summary>
	/// Adds current as a node keyed by its Id, then for each keyword in keyword_pages requests that
	/// keyword's narrower pages and recurses. The full tree is fetched up front, so depth follows
	/// the narrower-term depth and every keyword costs at least one request. A failure logs a
	/// warning and leaves a partial subtree.
	/// </summary>
	private async Task AddItem<TItem>(TreeNodeCollection nodes, TItem current, IAsyncEnumerable<IPageResult<IList<ResponseKeyword>>> keyword_pages)
		where TItem : ResponseMainObject
	{
		try
		{
			var node_type = NodeItemType.Keyword;
			var node_icon_index = ObjectiveHelper.GetNodeIconIndex(_logger, Keywords_ImageList, node_type, "");

			var new_node = nodes.Add(current.Id, current.Name, node_icon_index, node_icon_index);

			if (keyword_pages is not null)
			{
				await foreach (var page in keyword_pages)
				{
					foreach (var keyword in page.Content)
					{
						var request_builder = _objectiveClient.Keywords[keyword.Id].Narrower;
						var keyword_narrower_pages = request_builder.RequestPaginated(50);

						await AddItem(new_node.Nodes, keyword, keyword_narrower_pages);
					}
				}
			}

		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}
	}

	/// <summary>
	/// Selection is allowed for any node except the root; in library mode only for direct children
	/// of the root. For example, with Library &gt; A &gt; B, selecting B enables Select in keyword
	/// mode, while in library mode only Library does.
	/// </summary>
	private void UpdateControls()
	{
		try
		{
			Select_Button.Enabled = false;
			SelectedItem_Label.Text = "";

			//only allow selecting nodes below the root node
			if (Keyword_TreeView.Nodes.Count > 0 &&
				Keyword_TreeView.SelectedNode != null &&
				Keyword_TreeView.SelectedNode != _rootNode &&
				(!_showLibraryNodes || Keyword_TreeView.SelectedNode.Parent == _rootNode)
				)
			{
				Select_Button.Enabled = true;
				// Node Name holds the item's Id, so the label shows the id rather than the display
				// text.
				SelectedItem_Label.Text = "Selected Item = " + Keyword_TreeView.SelectedNode.Name;
			}


		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}
	}

	/// <summary>
	/// The cursor is reset in finally even if an exception escapes RefreshKeywords.
	/// </summary>
	private async void Refresh_Button_Click(object sender, EventArgs e)
	{

		FormUtil.SetWaitCursor(this);

		try
		{
			await RefreshKeywords();
		}
		finally
		{
			FormUtil.SetDefaultCursor(this);
		}

	}

	private async Task RefreshKeywords()
	{
		try
		{
			await PopulateKeywordTreeView();
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}
	}

	/// <summary>
	/// Builds the path from the top down and excludes the root. For example, selecting C under B
	/// under A, where A is a child of the root, gives ids [A, B, C], so IdPath is "A:B:C".
	/// </summary>
	private void SelectKeyword()
	{
		try
		{
			//need to populate info in Selected Keyword model
			var selected_node = Keyword_TreeView.SelectedNode;

			var id_names = new List<(string id, string name)>();


            // Add self node
			id_names.Add((selected_node.Name, selected_node.Text));

			var parent_node = selected_node.Parent;
			// Add parent nodes stopping at _rootNode
			while (parent_node != null && parent_node != _rootNode)
			{
				// Inserting at index 0 keeps the entries ordered from the top-most ancestor down.
				id_names.Insert(0, (parent_node.Name, parent_node.Text));
				parent_node = parent_node.Parent;
			}

			_selectedKeyword = new KeywordBrowseSelection
			{
				Id = selected_node.Name,
				Name = selected_node.Text,
				IdPath = string.Join(":", id_names.Select(x => x.id)),
				NamePath = string.Join(":", id_names.Select(x => x.name))
			};



			// The OK result is what makes ShowDialog return _selectedKeyword instead of null.
			DialogResult = DialogResult.OK;
			Close();
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, ex.ToString());
		}
	}

	#region TreeView Listeners

	private void Select_Button_Click(object sender, EventArgs e)
	{
		SelectKeyword();
	}

	private void Keyword_TreeView_KeyUp(object sender, KeyEventArgs e)
	{
		// Enter selects only when the Select button is enabled, so it follows the same rules as
		// UpdateControls.
		if (e.KeyCode == Keys.Return && Select_Button.Enabled)
		{
			SelectKeyword();
		}
	}

	private void Keyword_TreeView_AfterExpand(object sender, TreeViewEventArgs e)
	{
		//don't select during auto load and only select nested
		if (!_addingSubNodes && !_showLibraryNodes && e.Node.Parent != null) // if showing libraries then don't select as they are not given keyword nodes.
		{
			// In keyword mode a user expansion of a nested node also selects it, which raises
			// AfterSelect and so runs UpdateControls.
			Keyword_TreeView.SelectedNode = e.Node;
		}
	}

	private void Keyword_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
	{
		UpdateControls();
	}

	#endregion

}
