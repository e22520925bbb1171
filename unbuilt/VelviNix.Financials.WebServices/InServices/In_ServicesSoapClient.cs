namespace VelviNix.Financials.WebServices.InServices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class In_ServicesSoapClient : System.ServiceModel.ClientBase<In_ServicesSoap>, In_ServicesSoap {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public In_ServicesSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(In_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), In_ServicesSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public In_ServicesSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(In_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public In_ServicesSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(In_ServicesSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public In_ServicesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public Requisition_DoReadSummaryResponse PurchaseRequisition_DoReadSummary(Requisition_DoReadRequest Request) {
            return base.Channel.PurchaseRequisition_DoReadSummary(Request);
        }
        
        public System.Threading.Tasks.Task<Requisition_DoReadSummaryResponse> PurchaseRequisition_DoReadSummaryAsync(Requisition_DoReadRequest Request) {
            return base.Channel.PurchaseRequisition_DoReadSummaryAsync(Request);
        }
        
        public Requisition_DoReadDetailsResponse PurchaseRequisition_DoReadDetails(Requisition_DoReadRequest Request) {
            return base.Channel.PurchaseRequisition_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Requisition_DoReadDetailsResponse> PurchaseRequisition_DoReadDetailsAsync(Requisition_DoReadRequest Request) {
            return base.Channel.PurchaseRequisition_DoReadDetailsAsync(Request);
        }
        
        public Requisition_GetListResponse PurchaseRequisition_DoGetList(Requisition_GetListRequest Request) {
            return base.Channel.PurchaseRequisition_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<Requisition_GetListResponse> PurchaseRequisition_DoGetListAsync(Requisition_GetListRequest Request) {
            return base.Channel.PurchaseRequisition_DoGetListAsync(Request);
        }
        
        public Requisition_GetListResponse PurchaseRequisition_DoGetList_ForUser(Requisition_GetListForUserRequest Request) {
            return base.Channel.PurchaseRequisition_DoGetList_ForUser(Request);
        }
        
        public System.Threading.Tasks.Task<Requisition_GetListResponse> PurchaseRequisition_DoGetList_ForUserAsync(Requisition_GetListForUserRequest Request) {
            return base.Channel.PurchaseRequisition_DoGetList_ForUserAsync(Request);
        }
        
        public PurchaseRequisition_DoCreateResponse PurchaseRequisition_DoCreate(PurchaseRequisition_DoCreateRequest Request) {
            return base.Channel.PurchaseRequisition_DoCreate(Request);
        }
        
        public System.Threading.Tasks.Task<PurchaseRequisition_DoCreateResponse> PurchaseRequisition_DoCreateAsync(PurchaseRequisition_DoCreateRequest Request) {
            return base.Channel.PurchaseRequisition_DoCreateAsync(Request);
        }
        
        public Order_DoReadSummaryResponse PurchaseOrder_DoReadSummary(Order_DoReadRequest Request) {
            return base.Channel.PurchaseOrder_DoReadSummary(Request);
        }
        
        public System.Threading.Tasks.Task<Order_DoReadSummaryResponse> PurchaseOrder_DoReadSummaryAsync(Order_DoReadRequest Request) {
            return base.Channel.PurchaseOrder_DoReadSummaryAsync(Request);
        }
        
        public Order_DoReadDetailsResponse PurchaseOrder_DoReadDetails(Order_DoReadRequest Request) {
            return base.Channel.PurchaseOrder_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Order_DoReadDetailsResponse> PurchaseOrder_DoReadDetailsAsync(Order_DoReadRequest Request) {
            return base.Channel.PurchaseOrder_DoReadDetailsAsync(Request);
        }
        
        public Order_GetListResponse PurchaseOrder_DoGetList(Order_GetListRequest Request) {
            return base.Channel.PurchaseOrder_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<Order_GetListResponse> PurchaseOrder_DoGetListAsync(Order_GetListRequest Request) {
            return base.Channel.PurchaseOrder_DoGetListAsync(Request);
        }
        
        public Order_GetListResponse PurchaseOrder_DoGetList_ForUser(Order_GetListForUserRequest Request) {
            return base.Channel.PurchaseOrder_DoGetList_ForUser(Request);
        }
        
        public System.Threading.Tasks.Task<Order_GetListResponse> PurchaseOrder_DoGetList_ForUserAsync(Order_GetListForUserRequest Request) {
            return base.Channel.PurchaseOrder_DoGetList_ForUserAsync(Request);
        }
        
        public Order_DoSimpleGoodsReceiptResponse PurchaseOrder_DoSimpleGoodsReceipt(Order_DoSimpleGoodsReceiptRequest Request) {
            return base.Channel.PurchaseOrder_DoSimpleGoodsReceipt(Request);
        }
        
        public System.Threading.Tasks.Task<Order_DoSimpleGoodsReceiptResponse> PurchaseOrder_DoSimpleGoodsReceiptAsync(Order_DoSimpleGoodsReceiptRequest Request) {
            return base.Channel.PurchaseOrder_DoSimpleGoodsReceiptAsync(Request);
        }
        
        public Location_DoReadResponse PurchasingLocation_DoReadDetails(Location_DoReadRequest Request) {
            return base.Channel.PurchasingLocation_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Location_DoReadResponse> PurchasingLocation_DoReadDetailsAsync(Location_DoReadRequest Request) {
            return base.Channel.PurchasingLocation_DoReadDetailsAsync(Request);
        }
        
        public SubLocation_DoReadResponse PurchasingSubLocation_DoReadDetails(SubLocation_DoReadRequest Request) {
            return base.Channel.PurchasingSubLocation_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<SubLocation_DoReadResponse> PurchasingSubLocation_DoReadDetailsAsync(SubLocation_DoReadRequest Request) {
            return base.Channel.PurchasingSubLocation_DoReadDetailsAsync(Request);
        }
        
        public Requisition_ImportResponse PurchasingImport_DoInsert(Requisition_ImportRequest Request) {
            return base.Channel.PurchasingImport_DoInsert(Request);
        }
        
        public System.Threading.Tasks.Task<Requisition_ImportResponse> PurchasingImport_DoInsertAsync(Requisition_ImportRequest Request) {
            return base.Channel.PurchasingImport_DoInsertAsync(Request);
        }
        
        public Supplier_GetListResponse Supplier_DoGetList(Supplier_GetListRequest Request) {
            return base.Channel.Supplier_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<Supplier_GetListResponse> Supplier_DoGetListAsync(Supplier_GetListRequest Request) {
            return base.Channel.Supplier_DoGetListAsync(Request);
        }
        
        public Supplier_ReadDetailsResponse Supplier_DoReadDetails(Supplier_ReadDetailsRequest Request) {
            return base.Channel.Supplier_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Supplier_ReadDetailsResponse> Supplier_DoReadDetailsAsync(Supplier_ReadDetailsRequest Request) {
            return base.Channel.Supplier_DoReadDetailsAsync(Request);
        }
        
        public SupplierProduct_SaveDetailsResponse SupplierProduct_DoSaveDetails(SupplierProduct_SaveDetailsRequest Request) {
            return base.Channel.SupplierProduct_DoSaveDetails(Request);
        }
        
        public System.Threading.Tasks.Task<SupplierProduct_SaveDetailsResponse> SupplierProduct_DoSaveDetailsAsync(SupplierProduct_SaveDetailsRequest Request) {
            return base.Channel.SupplierProduct_DoSaveDetailsAsync(Request);
        }
        
        public Catalogue_GetListResponse Catalogue_DoGetList(Catalogue_GetListRequest Request) {
            return base.Channel.Catalogue_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<Catalogue_GetListResponse> Catalogue_DoGetListAsync(Catalogue_GetListRequest Request) {
            return base.Channel.Catalogue_DoGetListAsync(Request);
        }
        
        public Catalogue_ReadDetailsResponse Catalogue_DoReadDetails(Catalogue_ReadDetailsRequest Request) {
            return base.Channel.Catalogue_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<Catalogue_ReadDetailsResponse> Catalogue_DoReadDetailsAsync(Catalogue_ReadDetailsRequest Request) {
            return base.Channel.Catalogue_DoReadDetailsAsync(Request);
        }
        
        public CatalogueGroup_DoSave_Response CatalogueGroup_DoSave(CatalogueGroup_DoSave_Request Request) {
            return base.Channel.CatalogueGroup_DoSave(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueGroup_DoSave_Response> CatalogueGroup_DoSaveAsync(CatalogueGroup_DoSave_Request Request) {
            return base.Channel.CatalogueGroup_DoSaveAsync(Request);
        }
        
        public CatalogueCategory_DoSave_Response CatalogueCategory_DoSave(CatalogueCategory_DoSave_Request Request) {
            return base.Channel.CatalogueCategory_DoSave(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueCategory_DoSave_Response> CatalogueCategory_DoSaveAsync(CatalogueCategory_DoSave_Request Request) {
            return base.Channel.CatalogueCategory_DoSaveAsync(Request);
        }
        
        public InventorySystem_GetListResponse InventorySystem_DoGetList(InventorySystem_GetListRequest Request) {
            return base.Channel.InventorySystem_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<InventorySystem_GetListResponse> InventorySystem_DoGetListAsync(InventorySystem_GetListRequest Request) {
            return base.Channel.InventorySystem_DoGetListAsync(Request);
        }
        
        public InventorySystem_ReadDetailsResponse InventorySystem_DoReadDetails(InventorySystem_ReadDetailsRequest Request) {
            return base.Channel.InventorySystem_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<InventorySystem_ReadDetailsResponse> InventorySystem_DoReadDetailsAsync(InventorySystem_ReadDetailsRequest Request) {
            return base.Channel.InventorySystem_DoReadDetailsAsync(Request);
        }
        
        public CatalogueProduct_GetListResponse CatalogueProduct_DoGetList(CatalogueProduct_GetListRequest Request) {
            return base.Channel.CatalogueProduct_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueProduct_GetListResponse> CatalogueProduct_DoGetListAsync(CatalogueProduct_GetListRequest Request) {
            return base.Channel.CatalogueProduct_DoGetListAsync(Request);
        }
        
        public CatalogueProduct_GetListForCatalogueResponse CatalogueProduct_DoGetListForCatalogue(CatalogueProduct_GetListForCatalogueRequest Request) {
            return base.Channel.CatalogueProduct_DoGetListForCatalogue(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueProduct_GetListForCatalogueResponse> CatalogueProduct_DoGetListForCatalogueAsync(CatalogueProduct_GetListForCatalogueRequest Request) {
            return base.Channel.CatalogueProduct_DoGetListForCatalogueAsync(Request);
        }
        
        public CatalogueProduct_ReadDetailsResponse CatalogueProduct_DoReadDetails(CatalogueProduct_ReadDetailsRequest Request) {
            return base.Channel.CatalogueProduct_DoReadDetails(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueProduct_ReadDetailsResponse> CatalogueProduct_DoReadDetailsAsync(CatalogueProduct_ReadDetailsRequest Request) {
            return base.Channel.CatalogueProduct_DoReadDetailsAsync(Request);
        }
        
        public CatalogueProduct_DoUpdateResponse CatalogueProduct_DoSaveDetails(CatalogueProduct_DoUpdateRequest Request) {
            return base.Channel.CatalogueProduct_DoSaveDetails(Request);
        }
        
        public System.Threading.Tasks.Task<CatalogueProduct_DoUpdateResponse> CatalogueProduct_DoSaveDetailsAsync(CatalogueProduct_DoUpdateRequest Request) {
            return base.Channel.CatalogueProduct_DoSaveDetailsAsync(Request);
        }
        
        public StockTransaction_CreateResponse StockTransaction_DoCreateTransfer(StockTransaction_CreateRequest Request) {
            return base.Channel.StockTransaction_DoCreateTransfer(Request);
        }
        
        public System.Threading.Tasks.Task<StockTransaction_CreateResponse> StockTransaction_DoCreateTransferAsync(StockTransaction_CreateRequest Request) {
            return base.Channel.StockTransaction_DoCreateTransferAsync(Request);
        }
        
        public StockUsage_DoReadResponse StockUsage_DoRead(StockUsage_DoReadRequest Request) {
            return base.Channel.StockUsage_DoRead(Request);
        }
        
        public System.Threading.Tasks.Task<StockUsage_DoReadResponse> StockUsage_DoReadAsync(StockUsage_DoReadRequest Request) {
            return base.Channel.StockUsage_DoReadAsync(Request);
        }
        
        public SalesOrder_GetListResponse SalesOrder_DoGetList(SalesOrder_GetListRequest Request) {
            return base.Channel.SalesOrder_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<SalesOrder_GetListResponse> SalesOrder_DoGetListAsync(SalesOrder_GetListRequest Request) {
            return base.Channel.SalesOrder_DoGetListAsync(Request);
        }
        
        public SalesQuotation_GetListResponse SalesQuotation_DoGetList(SalesQuotation_GetListRequest Request) {
            return base.Channel.SalesQuotation_DoGetList(Request);
        }
        
        public System.Threading.Tasks.Task<SalesQuotation_GetListResponse> SalesQuotation_DoGetListAsync(SalesQuotation_GetListRequest Request) {
            return base.Channel.SalesQuotation_DoGetListAsync(Request);
        }
        
        public SalesOrder_DoReadResponse SalesOrder_DoRead(SalesOrder_DoReadRequest Request) {
            return base.Channel.SalesOrder_DoRead(Request);
        }
        
        public System.Threading.Tasks.Task<SalesOrder_DoReadResponse> SalesOrder_DoReadAsync(SalesOrder_DoReadRequest Request) {
            return base.Channel.SalesOrder_DoReadAsync(Request);
        }
        
        public SalesQuotation_DoReadResponse SalesQuotation_DoRead(SalesQuotation_DoReadRequest Request) {
            return base.Channel.SalesQuotation_DoRead(Request);
        }
        
        public System.Threading.Tasks.Task<SalesQuotation_DoReadResponse> SalesQuotation_DoReadAsync(SalesQuotation_DoReadRequest Request) {
            return base.Channel.SalesQuotation_DoReadAsync(Request);
        }
        
        public LocalProduct_DoReadResponse LocalProduct_DoReadBrief(LocalProduct_DoReadRequest Request) {
            return base.Channel.LocalProduct_DoReadBrief(Request);
        }
        
        public System.Threading.Tasks.Task<LocalProduct_DoReadResponse> LocalProduct_DoReadBriefAsync(LocalProduct_DoReadRequest Request) {
            return base.Channel.LocalProduct_DoReadBriefAsync(Request);
        }
        
        public LocalProduct_DoUpdateResponse LocalProduct_DoSaveDetails(LocalProduct_DoUpdateRequest Request) {
            return base.Channel.LocalProduct_DoSaveDetails(Request);
        }
        
        public System.Threading.Tasks.Task<LocalProduct_DoUpdateResponse> LocalProduct_DoSaveDetailsAsync(LocalProduct_DoUpdateRequest Request) {
            return base.Channel.LocalProduct_DoSaveDetailsAsync(Request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.In_ServicesSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.In_ServicesSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.In_ServicesSoap)) {
                return new System.ServiceModel.EndpointAddress("http://finance-server.example/TESTSITE/App/In_Services.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.In_ServicesSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://finance-server.example/TESTSITE/App/In_Services.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            In_ServicesSoap,
            
            In_ServicesSoap12,
        }
    }
}
