using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Lists invoices page by page, with an optional filter on invoice sequence.
    /// </summary>
    public interface IOfficeInvoicesApiV1
    {
        /// <param name="limit">number of items to return.</param>
        /// <param name="page">result page you want to return.</param>
        /// <param name="sequence">optional parameter to filter the results based on the invoice sequence.</param>
        /// <returns>(Success, object, ErrorMessage)</returns>
        Task<ClientResult<object>> ListsInvoicesGetAsync(string limit = null, string page = null, string sequence = null);
    }
}
