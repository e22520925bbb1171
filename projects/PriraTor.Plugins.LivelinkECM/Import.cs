/*
 * Lets the user pick a document on the connected server in a browse dialog and downloads it into
 * the host's import folder. ImportDocument first checks the shared Connection, limits selection to
 * file nodes under the enterprise and personal workspaces, builds a local file name from the
 * node's name and file type, and fetches the content through the connection's proxy. A successful
 * fetch records the node ID on the Connection, where RecentDocumentProperty reads it.
 */
using System.Linq;
using System.Windows.Forms;
using System.IO;

using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using PriraTor.Plugins.LivelinkECM.Forms;

using global::LivelinkECM.Interfaces;
using global::LivelinkECM.Interfaces.Classes;

namespace PriraTor.Plugins.LivelinkECM
{
  /// <summary>
  /// Handles the Import plugin function of document retrieval from Content Server
  /// </summary>

  class Import : IImport
  {
    /// <summary>
    /// Shared connection supplying logger, settings, proxy and the previous-document slot.
    /// </summary>
    private Connection _connection;
    /// <summary>
    /// Stays empty; ImportParameters returns this array.
    /// </summary>
    private UserConfigurableParameter[] _importParameters = null;

    public Import(Connection connection)
    {
      _connection = connection;

      _importParameters = new UserConfigurableParameter[0];

      // None
    }

    /// <summary>
    /// Not currently used
    /// </summary>
    public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] import_parameters, ref string value_out)
    {
      return 0;
    }

    /// <summary>
    /// Retrieval of a document selected from Content Server into the import folder
    /// </summary>
    public int ImportDocument(string import_folder, ref UserConfigurableParameter[] import_parameters, ref string returned_document_path)
    {
      if (!_connection.IsConnected)
      {
        return 2; // Not connected
      }

      // Stays 0 when the dialog is cancelled; otherwise the result is 2 when not connected, 1
      // after a successful fetch and -1 when the fetch fails.
      int returnCode = 0;

      using (BrowseFolders_Form frm = new BrowseFolders_Form(this._connection.Settings, this._connection.Logger))
      {
        BrowseFolders_Form.BrowseSettings settings = new BrowseFolders_Form.BrowseSettings();
        // Only file nodes can be chosen; folders and assembly nodes are shown but cannot be
        // selected.
        settings.SelectableNodeTypes.Add(NodeTypes.typFile_Nickname);
        settings.VisibleNodeTypes.Add(NodeTypes.typFile_Nickname);
        settings.VisibleNodeTypes.Add(NodeTypes.typFolder);
        settings.VisibleNodeTypes.Add(NodeTypes.typAssemblyDocument);
        settings.VisibleNodeTypes.Add(NodeTypes.typAssemblyPart);

        settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.EnterpriseWorkspace);
        settings.RootWorkspaces.Add(BrowseFolders_Form.ParentNodeType_Enum.PersonalWorkspace);

        if (frm.ShowForm(this._connection, settings, SettingStores.PluginJob) == DialogResult.OK)
        {
          NodeInfo node = frm.SelectedNode;

          if (!string.IsNullOrEmpty(node.FileType))
          {
            // The file type replaces the name's extension, so "Report.doc" with type "pdf" becomes
            // "Report.pdf", and a name without an extension gains one.
            node.Name = Path.ChangeExtension(node.Name, node.FileType);
          }

          // GetFileName drops any directory part of the node name, so the file is written directly
          // into import_folder.
          returned_document_path = Path.Combine(import_folder, Path.GetFileName(node.Name));

          _connection.Logger.LogInfoNormal("ImportFilePath = " + returned_document_path);

          // The node's volume and ID are passed with version 0, and the content is written to the
          // path built above.
          if (_connection.LLProxy.Connector.FetchVersion(node.VolumeId, node.ID, 0, returned_document_path))
          {
            _connection.PreviousDocumentReference = node.ID.ToString();
            returnCode = 1;
          }
          else
          {
            string errMessage = string.Format("Unable to import document from Content Server - {0}.", _connection.LLProxy.Connector.GetErrorMessage());
            _connection.Logger.LogWarnNormal(errMessage);
            _connection.Logger.LogUserErrorMessage(errMessage);
            returnCode = -1;
          }
        }
      }

      return returnCode;
    }

    public UserConfigurableParameter[] ImportParameters
    {
      get { return _importParameters; }
    }
  }
}
