// Stands in for VelviNix.FinancialsApis.RequestOptions: the page size and the list endpoint's suffix of a search.
namespace VelviNix.FinancialsApis
{
    public class RequestOptions
    {
        public RequestOptions()
        {
        }

        public RequestOptions(int limit)
        {
            Limit = limit;
        }

        /// <summary>Records a page holds; 0 leaves the server's page size.</summary>
        public int Limit { get; set; }

        /// <summary>Follows the entity in the endpoint's name; null gives "_List" (e.g. Api/RaaS/v1/Supplier_List).</summary>
        public string ApiEndpointSuffix { get; set; }
    }
}
