using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.iManageWork.UI;

/// <summary>
/// Lookup window of the document types.
/// </summary>
internal class DocumentTypesSearchWindow : SearchWindowBase
{
    public DocumentTypesSearchWindow(IContext context, IRestClient client, bool auto_search = false, int max_results = 0) : base(context, client, auto_search, max_results)
    {
        Title = "PriraTor - iManage Work Document Type Lookup";
    }

    protected override async Task<IEnumerable<object>> OnSearchAsync(string search_text, CancellationToken cancellation_token)
    {
        var response = await Client.SearchDocumentTypesAsync(new DocumentTypesQueryParams { Query = search_text, Limit = MaxSearchResults }).ConfigureAwait(false);
        return response.Data;
    }

    protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
    {
        columns.Add(new DataGridTextColumn { Header = "Description", Binding = new Binding("Description"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 100 });
        columns.Add(new DataGridTextColumn { Header = "Id", Binding = new Binding("Id"), Width = new DataGridLength(1, DataGridLengthUnitType.Star), MinWidth = 60 });
    }
}
