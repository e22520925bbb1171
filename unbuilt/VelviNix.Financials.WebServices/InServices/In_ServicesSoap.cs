namespace VelviNix.Financials.WebServices.InServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VelviNixCorp.com/ALNETIA.In.Public/Services", ConfigurationName="VelviNix.Financials.WebServices.InServices.In_ServicesSoap")]
    public interface In_ServicesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoReadSum" +
            "mary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Requisition_DoReadSummaryResponse PurchaseRequisition_DoReadSummary(VelviNix.Financials.WebServices.InServices.Requisition_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoReadSum" +
            "mary", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Requisition_DoReadSummaryResponse> PurchaseRequisition_DoReadSummaryAsync(VelviNix.Financials.WebServices.InServices.Requisition_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoReadDet" +
            "ails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Requisition_DoReadDetailsResponse PurchaseRequisition_DoReadDetails(VelviNix.Financials.WebServices.InServices.Requisition_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoReadDet" +
            "ails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Requisition_DoReadDetailsResponse> PurchaseRequisition_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.Requisition_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Requisition_GetListResponse PurchaseRequisition_DoGetList(VelviNix.Financials.WebServices.InServices.Requisition_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Requisition_GetListResponse> PurchaseRequisition_DoGetListAsync(VelviNix.Financials.WebServices.InServices.Requisition_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoGetLi" +
            "st_ForUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Requisition_GetListResponse PurchaseRequisition_DoGetList_ForUser(VelviNix.Financials.WebServices.InServices.Requisition_GetListForUserRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoGetLi" +
            "st_ForUser", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Requisition_GetListResponse> PurchaseRequisition_DoGetList_ForUserAsync(VelviNix.Financials.WebServices.InServices.Requisition_GetListForUserRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.PurchaseRequisition_DoCreateResponse PurchaseRequisition_DoCreate(VelviNix.Financials.WebServices.InServices.PurchaseRequisition_DoCreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseRequisition_DoCreate", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.PurchaseRequisition_DoCreateResponse> PurchaseRequisition_DoCreateAsync(VelviNix.Financials.WebServices.InServices.PurchaseRequisition_DoCreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoReadSummary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Order_DoReadSummaryResponse PurchaseOrder_DoReadSummary(VelviNix.Financials.WebServices.InServices.Order_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoReadSummary", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Order_DoReadSummaryResponse> PurchaseOrder_DoReadSummaryAsync(VelviNix.Financials.WebServices.InServices.Order_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Order_DoReadDetailsResponse PurchaseOrder_DoReadDetails(VelviNix.Financials.WebServices.InServices.Order_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Order_DoReadDetailsResponse> PurchaseOrder_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.Order_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Order_GetListResponse PurchaseOrder_DoGetList(VelviNix.Financials.WebServices.InServices.Order_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Order_GetListResponse> PurchaseOrder_DoGetListAsync(VelviNix.Financials.WebServices.InServices.Order_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoGetList_ForUse" +
            "r", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Order_GetListResponse PurchaseOrder_DoGetList_ForUser(VelviNix.Financials.WebServices.InServices.Order_GetListForUserRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoGetList_ForUse" +
            "r", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Order_GetListResponse> PurchaseOrder_DoGetList_ForUserAsync(VelviNix.Financials.WebServices.InServices.Order_GetListForUserRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoSimpleGoodsReceip" +
            "t", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Order_DoSimpleGoodsReceiptResponse PurchaseOrder_DoSimpleGoodsReceipt(VelviNix.Financials.WebServices.InServices.Order_DoSimpleGoodsReceiptRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchaseOrder_DoSimpleGoodsReceip" +
            "t", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Order_DoSimpleGoodsReceiptResponse> PurchaseOrder_DoSimpleGoodsReceiptAsync(VelviNix.Financials.WebServices.InServices.Order_DoSimpleGoodsReceiptRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingLocation_DoReadDetai" +
            "ls", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Location_DoReadResponse PurchasingLocation_DoReadDetails(VelviNix.Financials.WebServices.InServices.Location_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingLocation_DoReadDetai" +
            "ls", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Location_DoReadResponse> PurchasingLocation_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.Location_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingSubLocation_DoReadDet" +
            "ails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SubLocation_DoReadResponse PurchasingSubLocation_DoReadDetails(VelviNix.Financials.WebServices.InServices.SubLocation_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingSubLocation_DoReadDet" +
            "ails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SubLocation_DoReadResponse> PurchasingSubLocation_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.SubLocation_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingImport_DoInsert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Requisition_ImportResponse PurchasingImport_DoInsert(VelviNix.Financials.WebServices.InServices.Requisition_ImportRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/PurchasingImport_DoInsert", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Requisition_ImportResponse> PurchasingImport_DoInsertAsync(VelviNix.Financials.WebServices.InServices.Requisition_ImportRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Supplier_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Supplier_GetListResponse Supplier_DoGetList(VelviNix.Financials.WebServices.InServices.Supplier_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Supplier_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Supplier_GetListResponse> Supplier_DoGetListAsync(VelviNix.Financials.WebServices.InServices.Supplier_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Supplier_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Supplier_ReadDetailsResponse Supplier_DoReadDetails(VelviNix.Financials.WebServices.InServices.Supplier_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Supplier_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Supplier_ReadDetailsResponse> Supplier_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.Supplier_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SupplierProduct_DoSaveDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SupplierProduct_SaveDetailsResponse SupplierProduct_DoSaveDetails(VelviNix.Financials.WebServices.InServices.SupplierProduct_SaveDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SupplierProduct_DoSaveDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SupplierProduct_SaveDetailsResponse> SupplierProduct_DoSaveDetailsAsync(VelviNix.Financials.WebServices.InServices.SupplierProduct_SaveDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Catalogue_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Catalogue_GetListResponse Catalogue_DoGetList(VelviNix.Financials.WebServices.InServices.Catalogue_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Catalogue_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Catalogue_GetListResponse> Catalogue_DoGetListAsync(VelviNix.Financials.WebServices.InServices.Catalogue_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Catalogue_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.Catalogue_ReadDetailsResponse Catalogue_DoReadDetails(VelviNix.Financials.WebServices.InServices.Catalogue_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/Catalogue_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.Catalogue_ReadDetailsResponse> Catalogue_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.Catalogue_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueGroup_DoSave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueGroup_DoSave_Response CatalogueGroup_DoSave(VelviNix.Financials.WebServices.InServices.CatalogueGroup_DoSave_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueGroup_DoSave", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueGroup_DoSave_Response> CatalogueGroup_DoSaveAsync(VelviNix.Financials.WebServices.InServices.CatalogueGroup_DoSave_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueCategory_DoSave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueCategory_DoSave_Response CatalogueCategory_DoSave(VelviNix.Financials.WebServices.InServices.CatalogueCategory_DoSave_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueCategory_DoSave", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueCategory_DoSave_Response> CatalogueCategory_DoSaveAsync(VelviNix.Financials.WebServices.InServices.CatalogueCategory_DoSave_Request Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/InventorySystem_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.InventorySystem_GetListResponse InventorySystem_DoGetList(VelviNix.Financials.WebServices.InServices.InventorySystem_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/InventorySystem_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.InventorySystem_GetListResponse> InventorySystem_DoGetListAsync(VelviNix.Financials.WebServices.InServices.InventorySystem_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/InventorySystem_DoReadDetail" +
            "s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.InventorySystem_ReadDetailsResponse InventorySystem_DoReadDetails(VelviNix.Financials.WebServices.InServices.InventorySystem_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/InventorySystem_DoReadDetail" +
            "s", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.InventorySystem_ReadDetailsResponse> InventorySystem_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.InventorySystem_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListResponse CatalogueProduct_DoGetList(VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListResponse> CatalogueProduct_DoGetListAsync(VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoGetListForCat" +
            "alogue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListForCatalogueResponse CatalogueProduct_DoGetListForCatalogue(VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListForCatalogueRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoGetListForCat" +
            "alogue", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListForCatalogueResponse> CatalogueProduct_DoGetListForCatalogueAsync(VelviNix.Financials.WebServices.InServices.CatalogueProduct_GetListForCatalogueRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoReadDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueProduct_ReadDetailsResponse CatalogueProduct_DoReadDetails(VelviNix.Financials.WebServices.InServices.CatalogueProduct_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoReadDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueProduct_ReadDetailsResponse> CatalogueProduct_DoReadDetailsAsync(VelviNix.Financials.WebServices.InServices.CatalogueProduct_ReadDetailsRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoSaveDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.CatalogueProduct_DoUpdateResponse CatalogueProduct_DoSaveDetails(VelviNix.Financials.WebServices.InServices.CatalogueProduct_DoUpdateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/CatalogueProduct_DoSaveDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.CatalogueProduct_DoUpdateResponse> CatalogueProduct_DoSaveDetailsAsync(VelviNix.Financials.WebServices.InServices.CatalogueProduct_DoUpdateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/StockTransaction_DoCreateTran" +
            "sfer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.StockTransaction_CreateResponse StockTransaction_DoCreateTransfer(VelviNix.Financials.WebServices.InServices.StockTransaction_CreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/StockTransaction_DoCreateTran" +
            "sfer", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.StockTransaction_CreateResponse> StockTransaction_DoCreateTransferAsync(VelviNix.Financials.WebServices.InServices.StockTransaction_CreateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/StockUsage_DoRead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.StockUsage_DoReadResponse StockUsage_DoRead(VelviNix.Financials.WebServices.InServices.StockUsage_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/StockUsage_DoRead", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.StockUsage_DoReadResponse> StockUsage_DoReadAsync(VelviNix.Financials.WebServices.InServices.StockUsage_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesOrder_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SalesOrder_GetListResponse SalesOrder_DoGetList(VelviNix.Financials.WebServices.InServices.SalesOrder_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesOrder_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SalesOrder_GetListResponse> SalesOrder_DoGetListAsync(VelviNix.Financials.WebServices.InServices.SalesOrder_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesQuotation_DoGetList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SalesQuotation_GetListResponse SalesQuotation_DoGetList(VelviNix.Financials.WebServices.InServices.SalesQuotation_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesQuotation_DoGetList", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SalesQuotation_GetListResponse> SalesQuotation_DoGetListAsync(VelviNix.Financials.WebServices.InServices.SalesQuotation_GetListRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesOrder_DoRead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SalesOrder_DoReadResponse SalesOrder_DoRead(VelviNix.Financials.WebServices.InServices.SalesOrder_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesOrder_DoRead", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SalesOrder_DoReadResponse> SalesOrder_DoReadAsync(VelviNix.Financials.WebServices.InServices.SalesOrder_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesQuotation_DoRead", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.SalesQuotation_DoReadResponse SalesQuotation_DoRead(VelviNix.Financials.WebServices.InServices.SalesQuotation_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/SalesQuotation_DoRead", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.SalesQuotation_DoReadResponse> SalesQuotation_DoReadAsync(VelviNix.Financials.WebServices.InServices.SalesQuotation_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/LocalProduct_DoReadBrief", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.LocalProduct_DoReadResponse LocalProduct_DoReadBrief(VelviNix.Financials.WebServices.InServices.LocalProduct_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/LocalProduct_DoReadBrief", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.LocalProduct_DoReadResponse> LocalProduct_DoReadBriefAsync(VelviNix.Financials.WebServices.InServices.LocalProduct_DoReadRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/LocalProduct_DoSaveDetails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Base_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(List_Item_Base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SUBase_Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBase))]
        VelviNix.Financials.WebServices.InServices.LocalProduct_DoUpdateResponse LocalProduct_DoSaveDetails(VelviNix.Financials.WebServices.InServices.LocalProduct_DoUpdateRequest Request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VelviNixCorp.com/ALNETIA.In.Public/Services/LocalProduct_DoSaveDetails", ReplyAction="*")]
        System.Threading.Tasks.Task<VelviNix.Financials.WebServices.InServices.LocalProduct_DoUpdateResponse> LocalProduct_DoSaveDetailsAsync(VelviNix.Financials.WebServices.InServices.LocalProduct_DoUpdateRequest Request);
    }
}
