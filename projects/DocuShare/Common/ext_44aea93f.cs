/*
 * Declares two enums for the DocuShare connector's common layer: one picks what a browse targets,
 * the other names what a browsed field does.
 */
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.DocuShare.Library.Models;
using PriraTor.Connectors.Sdk.Common.Setup;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Core.Capture;
using PriraTor.Connectors.Sdk.Common.Setup.Forms;
using PriraTor.Connectors.DocuShare.Common;

namespace PriraTor.Connectors.DocuShare.Common
{
	public enum BrowseModes
	{
		CollectionOrFile,
		MenuField
	}

	public enum FieldBrowseActions
	{
		/// <summary>
		/// Undefined is the first member, so it is the zero value of any unset FieldBrowseActions.
		/// </summary>
		Undefined,
		ExistingCollection,
		PrependFile,
		AppendFile,
		CreateCollection,
		ReplaceFile
	}
}
