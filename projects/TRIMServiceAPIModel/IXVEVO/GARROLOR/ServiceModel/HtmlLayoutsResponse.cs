namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a HtmlLayout search or update; Results holds the HtmlLayout objects.</summary>
    public class HtmlLayoutsResponse : TrimMainObjectSearchResponse<HtmlLayout>
    {
        public HtmlLayoutsResponse()
        {
            this.TrimType = BaseObjectTypes.HtmlLayout;
        }
    }
}
