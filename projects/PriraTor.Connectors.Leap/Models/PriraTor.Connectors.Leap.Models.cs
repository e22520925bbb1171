namespace PriraTor.Connectors.Leap.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Tax code identifiers used as cost recovery defaults. Each one is nullable and omitted from
    /// the JSON when null, so a response that lacks a code leaves the property null, not
    /// Guid.Empty. GSTTaxCodeCodeId and GSTTaxCodeId are separate JSON keys. Neither is a copy of
    /// the other.
    /// </summary>
    [DataContract]
    public class CostRecoveryPreferences
    {
        /// <summary>
        /// Gets or Sets GSTTaxCodeCodeId
        /// </summary>
        [DataMember(Name = "GSTTaxCodeCodeId", EmitDefaultValue = false)]
        public System.Guid? GSTTaxCodeCodeId { get; set; }

        /// <summary>
        /// Gets or Sets GSTTaxCodeId
        /// </summary>
        [DataMember(Name = "GSTTaxCodeId", EmitDefaultValue = false)]
        public System.Guid? GSTTaxCodeId { get; set; }

        /// <summary>
        /// Gets or Sets FRETaxCodeId
        /// </summary>
        [DataMember(Name = "FRETaxCodeId", EmitDefaultValue = false)]
        public System.Guid? FRETaxCodeId { get; set; }

    }

    /// <summary>
    /// Cost recovery as returned by the service. Only members carrying DataMember are mapped, and
    /// each JSON key is the Name given in the attribute, not the C# property name. Renaming a
    /// property is safe, but changing a Name breaks the mapping. Keys that are absent or null in
    /// the response leave the property null, so callers must expect null on any member, including
    /// the identifiers. TotalIncTax, TotalExTax and TotalTax are described as computed by the
    /// program from AmountEach, Quantity and the tax code. They are read values here, and nothing
    /// in this class keeps them consistent with each other. RowVersion is kept so it can be echoed
    /// back in an update for optimistic locking.
    /// </summary>
    [DataContract]
    public class CostRecoveryReadModel
    {
        /// <summary>
        /// Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.
        /// </summary>
        /// <value>Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.</value>
        [DataMember(Name = "PurchaseMode", EmitDefaultValue = false)]
        public int? PurchaseMode { get; set; }

        /// <summary>
        /// The transaction date of the finance usually defaults to the current system date.
        /// </summary>
        /// <value>The transaction date of the finance usually defaults to the current system date.</value>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// The transaction number.
        /// </summary>
        /// <value>The transaction number.</value>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// The units attached to the finance can either be the quantity purchased from the external supplier or staff such as 1 major 0.5 hours youth allowance or a time based task such as 55 pages (page cost * 55)
        /// </summary>
        /// <value>The units attached to the finance can either be the quantity purchased from the external supplier or staff such as 1 major 0.5 hours youth allowance or a time based task such as 55 pages (page cost * 55)</value>
        [DataMember(Name = "Quantity", EmitDefaultValue = false)]
        public int? Quantity { get; set; }

        /// <summary>
        /// The amount each represents the purchase cost of completed activity or time based task usageinclusive of tax. This field is updated if the system imports the purchase cost from an external supplier and V1 will need to accommodate this by updating this field.
        /// </summary>
        /// <value>The amount each represents the purchase cost of completed activity or time based task usageinclusive of tax. This field is updated if the system imports the purchase cost from an external supplier and V1 will need to accommodate this by updating this field.</value>
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// This field relates directly to Amount Each obviously the final result can then be billed to the client inclusive of client discounts GST ect without effecting this value.
        /// </summary>
        /// <value>This field relates directly to Amount Each obviously the final result can then be billed to the client inclusive of client discounts GST ect without effecting this value.</value>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public double? IncTax { get; set; }

        /// <summary>
        /// The total is amount each + tax &amp; this field is calculated by the program
        /// </summary>
        /// <value>The total is amount each + tax &amp; this field is calculated by the program</value>
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        /// <summary>
        /// This is the amount of the cost excluding the tax &amp; this amount is captured as part of the tax code data structure. This field is calculated by the program
        /// </summary>
        /// <value>This is the amount of the cost excluding the tax &amp; this amount is captured as part of the tax code data structure. This field is calculated by the program</value>
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }

        /// <summary>
        /// This field is calculated by the program = amount each x tax rate (based on tax code) which might be 0
        /// </summary>
        /// <value>This field is calculated by the program = amount each x tax rate (based on tax code) which might be 0</value>
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        /// <summary>
        /// The billing description entered by the user.
        /// </summary>
        /// <value>The billing description entered by the user.</value>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// The billing mode denotes how the finance is to be passed to the billing module. If set to automatic the finance will be transferred to the billing manager if manual the finance will be loaded by the accountant during bill preparation.
        /// </summary>
        /// <value>The billing mode denotes how the finance is to be passed to the billing module. If set to automatic the finance will be transferred to the billing manager if manual the finance will be loaded by the accountant during bill preparation.</value>
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// If the activity type = labour then the labour billing stage denotes when the cost should be invoiced i.e at the time of anticipation estimation execution or invoicing.
        /// </summary>
        /// <value>If the activity type = labour then the labour billing stage denotes when the cost should be invoiced i.e at the time of anticipation estimation execution or invoicing.</value>
        [DataMember(Name = "LABillingStage", EmitDefaultValue = false)]
        public int? LABillingStage { get; set; }

        /// <summary>
        /// The activity type coding relevant to costs that can occur on the matter see cost recovery activity type service in the services section.
        /// </summary>
        /// <value>The activity type coding relevant to costs that can occur on the matter see cost recovery activity type service in the services section.</value>
        [DataMember(Name = "LAActivityTypeCode", EmitDefaultValue = false)]
        public string LAActivityTypeCode { get; set; }

        /// <summary>
        /// For new matters created by MYOB users this will relate to the global setting when converting older matter this will become the value held at matter level when that matter was converted.
        /// </summary>
        /// <value>For new matters created by MYOB users this will relate to the global setting when converting older matter this will become the value held at matter level when that matter was converted.</value>
        [DataMember(Name = "MatterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        /// <summary>
        /// Gets or Sets TaxCode
        /// </summary>
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }

        /// <summary>
        /// For finance imported from external systems it may be necessary to record name details of a ledger owner etc
        /// </summary>
        /// <value>For finance imported from external systems it may be necessary to record name details of a ledger owner etc</value>
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// This field is calculated by the program and populated at the time of either actual disbursement invoicing or reimbursement
        /// </summary>
        /// <value>This field is calculated by the program and populated at the time of either actual disbursement invoicing or reimbursement</value>
        [DataMember(Name = "InvoiceTransactionNumber", EmitDefaultValue = false)]
        public string InvoiceTransactionNumber { get; set; }

        /// <summary>
        /// Relates to any searching recorded at the cost allocation level i.e ORM # facility
        /// </summary>
        /// <value>Relates to any searching recorded at the cost allocation level i.e ORM # facility</value>
        [DataMember(Name = "SearchingID", EmitDefaultValue = false)]
        public int? SearchingID { get; set; }

        /// <summary>
        /// XML is used to store any user entered modifier information such as modifiers on the invoice.
        /// </summary>
        /// <value>XML is used to store any user entered modifier information such as modifiers on the invoice.</value>
        [DataMember(Name = "SearchingXml", EmitDefaultValue = false)]
        public string SearchingXml { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// This is a user defined field read only from and to the API
        /// </summary>
        /// <value>This is a user defined field read only from and to the API</value>
        [DataMember(Name = "DeletedDetails", EmitDefaultValue = false)]
        public string DeletedDetails { get; set; }

        /// <summary>
        /// Gets or Sets DeletedDate
        /// </summary>
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// System usage for optimistic locking.
        /// </summary>
        /// <value>System usage for optimistic locking.</value>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// Read only for Ledger value
        /// </summary>
        /// <value>Read only for Ledger value</value>
        [DataMember(Name = "LAActivityDescription", EmitDefaultValue = false)]
        public string LAActivityDescription { get; set; }

        /// <summary>
        /// Contact display description
        /// </summary>
        /// <value>Contact display description</value>
        [DataMember(Name = "LAADisplayDescription", EmitDefaultValue = false)]
        public string LAADisplayDescription { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseOrderGUID
        /// </summary>
        [DataMember(Name = "PurchaseOrderGUID", EmitDefaultValue = false)]
        public System.Guid? PurchaseOrderGUID { get; set; }

        /// <summary>
        /// ExternalURL
        /// </summary>
        /// <value>ExternalURL</value>
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// ExternalJSON
        /// </summary>
        /// <value>ExternalJSON</value>
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// Function Group guid
        /// </summary>
        /// <value>Function Group guid</value>
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public System.Guid? FunctionGroupId { get; set; }

        /// <summary>
        /// Readonly; the ID of the Cost Recovery
        /// </summary>
        /// <value>Readonly; the ID of the Cost Recovery</value>
        [DataMember(Name = "CostRecoveryId", EmitDefaultValue = false)]
        public System.Guid? CostRecoveryId { get; set; }

        /// <summary>
        /// The ID of the matter; cannot update this field using /sessions/{sessionId}/cost-recoveries/{costRecoveryId}/put
        /// </summary>
        /// <value>The ID of the matter; cannot update this field using /sessions/{sessionId}/cost-recoveries/{costRecoveryId}/put</value>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public System.Guid? MatterId { get; set; }

        /// <summary>
        /// The ID of the tax code
        /// </summary>
        /// <value>The ID of the tax code</value>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public System.Guid? TaxCodeId { get; set; }

        /// <summary>
        /// The ID of the task code
        /// </summary>
        /// <value>The ID of the task code</value>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public System.Guid? TaskCodeId { get; set; }

        /// <summary>
        /// The ID of the purchase or supplier card
        /// </summary>
        /// <value>The ID of the purchase or supplier card</value>
        [DataMember(Name = "PurchaseSupplierCardId", EmitDefaultValue = false)]
        public System.Guid? PurchaseSupplierCardId { get; set; }

        /// <summary>
        /// The ID of the associated anticipated invoice document
        /// </summary>
        /// <value>The ID of the associated anticipated invoice document</value>
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]
        public System.Guid? InvoiceId { get; set; }

    }

    /// <summary>
    /// A task code with associated list of costs.
    /// </summary>
    [DataContract]
    public class CostRecoveryTaskCode
    {
        /// <summary>
        /// The ID GUID of the task code
        /// </summary>
        /// <value>The ID GUID of the task code</value>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public System.Guid? TaskCodeId { get; set; }

        /// <summary>
        /// The ID GUID of the tax code
        /// </summary>
        /// <value>The ID GUID of the tax code</value>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public System.Guid? TaxCodeId { get; set; }

        /// <summary>
        /// Gets or Sets NameFileAs
        /// </summary>
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// Gets or Sets PurchaseSupplierCardId
        /// </summary>
        [DataMember(Name = "PurchaseSupplierCardId", EmitDefaultValue = false)]
        public System.Guid? PurchaseSupplierCardId { get; set; }

        /// <summary>
        /// Sets whether the cost should be grouped on the invoice or bill
        /// </summary>
        /// <value>Sets whether the cost should be grouped on the invoice or bill</value>
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public bool? GroupOnInvoice { get; set; }

        /// <summary>
        /// Gets or Sets AmountEach
        /// </summary>
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// Gets or Sets InclusiveTax
        /// </summary>
        [DataMember(Name = "InclusiveTax", EmitDefaultValue = false)]
        public bool? InclusiveTax { get; set; }

        /// <summary>
        /// Gets or Sets ImportedFrom
        /// </summary>
        [DataMember(Name = "ImportedFrom", EmitDefaultValue = false)]
        public string ImportedFrom { get; set; }

        /// <summary>
        /// Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.
        /// </summary>
        /// <value>Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.</value>
        [DataMember(Name = "PurchaseMode", EmitDefaultValue = false)]
        public int? PurchaseMode { get; set; }
    }

    /// <summary>
    /// Body sent to update a cost recovery. Every member is nullable and marked EmitDefaultValue =
    /// false, so a member left null is dropped from the JSON entirely and only the members that
    /// were set reach the service. A set value equal to its type's zero is still sent, because the
    /// default of a nullable is null, not zero. For example, Quantity = 0 writes "Quantity": 0 and
    /// Deleted = false writes "Deleted": false. IncTax here is a bool?, while CostRecoveryReadModel
    /// carries a double? under the same JSON name. A value read from one cannot be assigned to the
    /// other without a conversion. RowVersion is the optimistic-locking value, so it is normally
    /// the one last read for the same CostRecoveryId. MatterId is listed as not updatable through
    /// the put route, even though it is still serialized when set.
    /// </summary>
    [DataContract]
    public class CostRecoveryUpdateModel
    {
        /// <summary>
        /// Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.
        /// </summary>
        /// <value>Describes whether the finance relates to a purchase from an external supplier which may have GST&#x27;s or a staff recovery using their internal system costs such as car allocation&#x2C; or time based costs such as print&#x2C; scan&#x2C; copy.</value>
        [DataMember(Name = "PurchaseMode", EmitDefaultValue = false)]
        public int? PurchaseMode { get; set; }

        /// <summary>
        /// The transaction date of the finance usually defaults to the current system date.
        /// </summary>
        /// <value>The transaction date of the finance usually defaults to the current system date.</value>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets DeletedDate
        /// </summary>
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }

        /// <summary>
        /// The units attached to the finance can either be the quantity purchased from the external supplier or staff such as 1 major 0.5 hours youth allowance or a time based task such as 55 pages (page cost * 55)
        /// </summary>
        /// <value>The units attached to the finance can either be the quantity purchased from the external supplier or staff such as 1 major 0.5 hours youth allowance or a time based task such as 55 pages (page cost * 55)</value>
        [DataMember(Name = "Quantity", EmitDefaultValue = false)]
        public int? Quantity { get; set; }

        /// <summary>
        /// The amount each represents the purchase cost of completed activity or time based task usageinclusive of tax. This field is updated if the system imports the purchase cost from an external supplier and V1 will need to accommodate this by updating this field.
        /// </summary>
        /// <value>The amount each represents the purchase cost of completed activity or time based task usageinclusive of tax. This field is updated if the system imports the purchase cost from an external supplier and V1 will need to accommodate this by updating this field.</value>
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// The total is amount each + tax &amp; this field is calculated by the program
        /// </summary>
        /// <value>The total is amount each + tax &amp; this field is calculated by the program</value>
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        /// <summary>
        /// This is the amount of the cost excluding the tax &amp; this amount is captured as part of the taxcode data structure. This field is calculated by the program
        /// </summary>
        /// <value>This is the amount of the cost excluding the tax &amp; this amount is captured as part of the taxcode data structure. This field is calculated by the program</value>
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }

        /// <summary>
        /// This field is calculated by the program = amount each x tax rate (based on tax code) which might be 0
        /// </summary>
        /// <value>This field is calculated by the program = amount each x tax rate (based on tax code) which might be 0</value>
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        /// <summary>
        /// The billing description entered by the user.
        /// </summary>
        /// <value>The billing description entered by the user.</value>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// The billing mode denotes how the finance is to be passed to the billing module. If set to automatic the finance will be transferred to the billing manager if manual the finance will be loaded by the accountant during bill preparation.
        /// </summary>
        /// <value>The billing mode denotes how the finance is to be passed to the billing module. If set to automatic the finance will be transferred to the billing manager if manual the finance will be loaded by the accountant during bill preparation.</value>
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// System usage for optimistic locking.
        /// </summary>
        /// <value>System usage for optimistic locking.</value>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// This field relates directly to Amount Each obviously the final result can then be billed to the client inclusive of client discounts GST ect without effecting this value.
        /// </summary>
        /// <value>This field relates directly to Amount Each obviously the final result can then be billed to the client inclusive of client discounts GST ect without effecting this value.</value>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }

        /// <summary>
        /// ExternalURL
        /// </summary>
        /// <value>ExternalURL</value>
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// ExternalJSON
        /// </summary>
        /// <value>ExternalJSON</value>
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary>
        /// Function Group guid
        /// </summary>
        /// <value>Function Group guid</value>
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public System.Guid? FunctionGroupId { get; set; }

        /// <summary>
        /// Readonly; the ID of the Cost Recovery
        /// </summary>
        /// <value>Readonly; the ID of the Cost Recovery</value>
        [DataMember(Name = "CostRecoveryId", EmitDefaultValue = false)]
        public System.Guid? CostRecoveryId { get; set; }

        /// <summary>
        /// The ID of the matter; cannot update this field using /sessions/{sessionId}/cost-recoveries/{costRecoveryId}/put
        /// </summary>
        /// <value>The ID of the matter; cannot update this field using /sessions/{sessionId}/cost-recoveries/{costRecoveryId}/put</value>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public System.Guid? MatterId { get; set; }

        /// <summary>
        /// The ID of the tax code
        /// </summary>
        /// <value>The ID of the tax code</value>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public System.Guid? TaxCodeId { get; set; }

        /// <summary>
        /// The ID of the task code
        /// </summary>
        /// <value>The ID of the task code</value>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public System.Guid? TaskCodeId { get; set; }

        /// <summary>
        /// The ID of the purchase or supplier card
        /// </summary>
        /// <value>The ID of the purchase or supplier card</value>
        [DataMember(Name = "PurchaseSupplierCardId", EmitDefaultValue = false)]
        public System.Guid? PurchaseSupplierCardId { get; set; }

    }

    /// <summary>
    /// Body for creating an anticipated disbursement. As with the other models, null members are
    /// left out of the JSON, while zero and false values are written. AutoNumber is an int? here
    /// but a bool? on CreateDocumentPacket, although both use the key "AutoNumber". Values cannot
    /// be shared between the two types without conversion. WarningAcknowledgments is written as a
    /// JSON array when non-null. An empty list is still written as an empty array, because the null
    /// check applies to the list reference, not its contents. AmountIncTax, AmountExTax and
    /// AmountTax are independent fields. This class does not derive one from the others, so the
    /// caller sets each one it needs. AppId is serialized through the string enum converter
    /// declared on AppIdEnum.
    /// </summary>
    [DataContract]
    public class CreateAnticipatedDisbursements
    {
        /// <summary>
        /// Gets or Sets AppId
        /// </summary>
        [DataMember(Name = "AppId", EmitDefaultValue = false)]
        public AppIdEnum? AppId { get; set; }

        /// <summary>
        /// Gets or Sets AnticipatedDisbursementsGuid
        /// </summary>
        [DataMember(Name = "AnticipatedDisbursementsGuid", EmitDefaultValue = false)]
        public Guid? AnticipatedDisbursementsGuid { get; set; }

        /// <summary>
        /// Gets or Sets MatterGuid
        /// </summary>
        [DataMember(Name = "MatterGuid", EmitDefaultValue = false)]
        public Guid? MatterGuid { get; set; }

        /// <summary>
        /// Gets or Sets SupplierCardGuid
        /// </summary>
        [DataMember(Name = "SupplierCardGuid", EmitDefaultValue = false)]
        public Guid? SupplierCardGuid { get; set; }

        /// <summary>
        /// Gets or Sets TaxCodeGuid
        /// </summary>
        [DataMember(Name = "TaxCodeGuid", EmitDefaultValue = false)]
        public Guid? TaxCodeGuid { get; set; }

        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        /// <summary>
        /// Gets or Sets DueDate
        /// </summary>
        [DataMember(Name = "DueDate", EmitDefaultValue = false)]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Gets or Sets TransactionNumber
        /// </summary>
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public int? AutoNumber { get; set; }

        /// <summary>
        /// Gets or Sets AmountIncTax
        /// </summary>
        [DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
        public double? AmountIncTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountExTax
        /// </summary>
        [DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
        public double? AmountExTax { get; set; }

        /// <summary>
        /// Gets or Sets AmountTax
        /// </summary>
        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public double? AmountTax { get; set; }

        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        /// <summary>
        /// Gets or Sets BillingMode
        /// </summary>
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMode
        /// </summary>
        [DataMember(Name = "PaymentMode", EmitDefaultValue = false)]
        public int? PaymentMode { get; set; }

        /// <summary>
        /// Gets or Sets BalanceDueIncTax
        /// </summary>
        [DataMember(Name = "BalanceDueIncTax", EmitDefaultValue = false)]
        public double? BalanceDueIncTax { get; set; }

        /// <summary>
        /// Gets or Sets PaidIncTax
        /// </summary>
        [DataMember(Name = "PaidIncTax", EmitDefaultValue = false)]
        public double? PaidIncTax { get; set; }

        /// <summary>
        /// Gets or Sets BalanceAdjustments
        /// </summary>
        [DataMember(Name = "BalanceAdjustments", EmitDefaultValue = false)]
        public double? BalanceAdjustments { get; set; }

        /// <summary>
        /// Gets or Sets InclusiveTax
        /// </summary>
        [DataMember(Name = "InclusiveTax", EmitDefaultValue = false)]
        public bool? InclusiveTax { get; set; }

        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        /// <summary>
        /// Gets or Sets PayToAddressee
        /// </summary>
        [DataMember(Name = "PayToAddressee", EmitDefaultValue = false)]
        public string PayToAddressee { get; set; }

        /// <summary>
        /// Gets or Sets PayToName
        /// </summary>
        [DataMember(Name = "PayToName", EmitDefaultValue = false)]
        public string PayToName { get; set; }

        /// <summary>
        /// Values are written and read as the EnumMember text ("Cloud", "Leo", "Mobile",
        /// "TimeSheet", "Import", "TP"), not as numbers, so renaming a member's EnumMember value
        /// changes the JSON even if the C# name stays. The numbers start at 1, so
        /// default(AppIdEnum), which is 0, has no name. The converter writes such an unnamed value
        /// as the number 0. Leave AppId null to omit it rather than casting 0. Adding a member
        /// needs a matching EnumMember value, or the converter falls back to the member name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AppIdEnum
        {

            /// <summary>
            /// Enum Cloud for "Cloud"
            /// </summary>
            [EnumMember(Value = "Cloud")]
            Cloud = 1,

            /// <summary>
            /// Enum Leo for "Leo"
            /// </summary>
            [EnumMember(Value = "Leo")]
            Leo = 2,

            /// <summary>
            /// Enum Mobile for "Mobile"
            /// </summary>
            [EnumMember(Value = "Mobile")]
            Mobile = 3,

            /// <summary>
            /// Enum TimeSheet for "TimeSheet"
            /// </summary>
            [EnumMember(Value = "TimeSheet")]
            TimeSheet = 4,

            /// <summary>
            /// Enum Import for "Import"
            /// </summary>
            [EnumMember(Value = "Import")]
            Import = 5,

            /// <summary>
            /// Enum TP for "TP"
            /// </summary>
            [EnumMember(Value = "TP")]
            TP = 6
        }

    }

    /// <summary>
    /// Properties for creating a registered document type on a matter or card.
    /// </summary>
    [DataContract]
    public class CreateCardDocument
    {
        /// <summary>
        /// Name of the document.
        /// </summary>
        /// <value>Name of the document.</value>
        [DataMember(Name = "documentName", EmitDefaultValue = false)]
        public string DocumentName { get; set; }

        /// <summary>
        /// Date the document was created. Defaults to today.
        /// </summary>
        /// <value>Date the document was created. Defaults to today.</value>
        [DataMember(Name = "createdDate", EmitDefaultValue = false)]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date the document was added. Defaults to today.
        /// </summary>
        /// <value>Date the document was added. Defaults to today.</value>
        [DataMember(Name = "addedDate", EmitDefaultValue = false)]
        public DateTime? AddedDate { get; set; }

        /// <summary>
        /// The initials of the staff member attributing to the creation of the document.
        /// </summary>
        /// <value>The initials of the staff member attributing to the creation of the document.</value>
        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }

        /// <summary>
        /// Determines how to handle the document if the card is deleted from Leap. Defaults to &#x27;Delete Always&#x27;. Valid codes are either 0 = Delete Always or 1 = Keep if active matters attached.
        /// </summary>
        /// <value>Determines how to handle the document if the card is deleted from Leap. Defaults to &#x27;Delete Always&#x27;. Valid codes are either 0 = Delete Always or 1 = Keep if active matters attached.</value>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        /// <summary>
        /// The registered document type. Use GetCardDocumentTypes to get the list of valid values for your client.
        /// </summary>
        /// <value>The registered document type. Use GetCardDocumentTypes to get the list of valid values for your client.</value>
        [DataMember(Name = "documentType", EmitDefaultValue = false)]
        public string DocumentType { get; set; }
    }

    /// <summary>
    /// Reply to a card document create. Keys are camelCase ("signedUrl", "documentId"), matching
    /// CreateCardDocument, not the PascalCase of the other models. DocumentId stays null if the
    /// reply omits it.
    /// </summary>
    [DataContract]
    public class CreateCardDocumentResponse
    {
        /// <summary>
        /// Gets or Sets SignedUrl
        /// </summary>
        [DataMember(Name = "signedUrl", EmitDefaultValue = false)]
        public string SignedUrl { get; set; }

        /// <summary>
        /// Gets or Sets DocumentId
        /// </summary>
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public Guid? DocumentId { get; set; }
    }

    /// <summary>
    /// Body for a document packet on a card or matter. AutoNumber is a bool? here, unlike the int?
    /// of the same key on CreateAnticipatedDisbursements. LeadingZeros is sent as a number when
    /// set, including 0. A null member is left out of the JSON, so PacketNumber can be omitted
    /// instead of sent as null.
    /// </summary>
    [DataContract]
    public class CreateDocumentPacket
    {
        /// <summary>
        /// Gets or Sets PacketId
        /// </summary>
        [DataMember(Name = "PacketId", EmitDefaultValue = false)]
        public Guid? PacketId { get; set; }

        /// <summary>
        /// Gets or Sets CardId
        /// </summary>
        [DataMember(Name = "CardId", EmitDefaultValue = false)]
        public Guid? CardId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets AutoNumber
        /// </summary>
        [DataMember(Name = "AutoNumber", EmitDefaultValue = false)]
        public bool? AutoNumber { get; set; }

        /// <summary>
        /// Gets or Sets PacketNumber
        /// </summary>
        [DataMember(Name = "PacketNumber", EmitDefaultValue = false)]
        public string PacketNumber { get; set; }

        /// <summary>
        /// Gets or Sets PacketLocation
        /// </summary>
        [DataMember(Name = "PacketLocation", EmitDefaultValue = false)]
        public string PacketLocation { get; set; }

        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }

        /// <summary>
        /// Gets or Sets LeadingZeros
        /// </summary>
        [DataMember(Name = "LeadingZeros", EmitDefaultValue = false)]
        public int? LeadingZeros { get; set; }
    }

    /// <summary>
    /// Body for a document register entry. JSON keys are PascalCase, like the packet and cost
    /// recovery models, unlike CreateCardDocument. PacketId ties the entry to a packet created with
    /// CreateDocumentPacket. MatterId and CardId point at the owner, and either may be left null so
    /// that it is omitted. Null members are omitted, while zeros are written. So DocumentNumberAuto
    /// = 0, LeadingZeros = 0 or RemovedStatusId = 0 are sent as explicit values, not left to the
    /// service's default. The Removed* members travel together only by convention; this class does
    /// not require them to be set as a group.
    /// </summary>
    [DataContract]
    public class CreateDocumentRegister
    {
        /// <summary>
        /// Gets or Sets DocumentRegisterId
        /// </summary>
        [DataMember(Name = "DocumentRegisterId", EmitDefaultValue = false)]
        public Guid? DocumentRegisterId { get; set; }

        /// <summary>
        /// Gets or Sets PacketId
        /// </summary>
        [DataMember(Name = "PacketId", EmitDefaultValue = false)]
        public Guid? PacketId { get; set; }

        /// <summary>
        /// Gets or Sets PacketMode
        /// </summary>
        [DataMember(Name = "PacketMode", EmitDefaultValue = false)]
        public int? PacketMode { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets CardId
        /// </summary>
        [DataMember(Name = "CardId", EmitDefaultValue = false)]
        public Guid? CardId { get; set; }

        /// <summary>
        /// Gets or Sets PacketLocation
        /// </summary>
        [DataMember(Name = "PacketLocation", EmitDefaultValue = false)]
        public string PacketLocation { get; set; }

        /// <summary>
        /// Gets or Sets DocumentTypeId
        /// </summary>
        [DataMember(Name = "DocumentTypeId", EmitDefaultValue = false)]
        public Guid? DocumentTypeId { get; set; }

        /// <summary>
        /// Gets or Sets DocumentTypeName
        /// </summary>
        [DataMember(Name = "DocumentTypeName", EmitDefaultValue = false)]
        public string DocumentTypeName { get; set; }

        /// <summary>
        /// Gets or Sets DocumentNumber
        /// </summary>
        [DataMember(Name = "DocumentNumber", EmitDefaultValue = false)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Gets or Sets DocumentNumberAuto
        /// </summary>
        [DataMember(Name = "DocumentNumberAuto", EmitDefaultValue = false)]
        public int? DocumentNumberAuto { get; set; }

        /// <summary>
        /// Gets or Sets RemovedStatusId
        /// </summary>
        [DataMember(Name = "RemovedStatusId", EmitDefaultValue = false)]
        public int? RemovedStatusId { get; set; }

        /// <summary>
        /// Gets or Sets RemovedByStaffId
        /// </summary>
        [DataMember(Name = "RemovedByStaffId", EmitDefaultValue = false)]
        public Guid? RemovedByStaffId { get; set; }

        /// <summary>
        /// Gets or Sets RemovedDate
        /// </summary>
        [DataMember(Name = "RemovedDate", EmitDefaultValue = false)]
        public DateTime? RemovedDate { get; set; }

        /// <summary>
        /// Gets or Sets RemovedReason
        /// </summary>
        [DataMember(Name = "RemovedReason", EmitDefaultValue = false)]
        public string RemovedReason { get; set; }

        /// <summary>
        /// Gets or Sets LeadingZeros
        /// </summary>
        [DataMember(Name = "LeadingZeros", EmitDefaultValue = false)]
        public int? LeadingZeros { get; set; }

        /// <summary>
        /// Gets or Sets DocumentDate
        /// </summary>
        [DataMember(Name = "DocumentDate", EmitDefaultValue = false)]
        public DateTime? DocumentDate { get; set; }

        /// <summary>
        /// Gets or Sets DocumentDescription
        /// </summary>
        [DataMember(Name = "DocumentDescription", EmitDefaultValue = false)]
        public string DocumentDescription { get; set; }

        /// <summary>
        /// Gets or Sets DocumentStoredDate
        /// </summary>
        [DataMember(Name = "DocumentStoredDate", EmitDefaultValue = false)]
        public DateTime? DocumentStoredDate { get; set; }

        /// <summary>
        /// Gets or Sets Memo
        /// </summary>
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name = "Comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        /// <summary>
        /// Gets or Sets FileDocumentId
        /// </summary>
        [DataMember(Name = "FileDocumentId", EmitDefaultValue = false)]
        public Guid? FileDocumentId { get; set; }

        /// <summary>
        /// Gets or Sets FileDocumentName
        /// </summary>
        [DataMember(Name = "FileDocumentName", EmitDefaultValue = false)]
        public string FileDocumentName { get; set; }

        /// <summary>
        /// Gets or Sets FileDocumentStoredType
        /// </summary>
        [DataMember(Name = "FileDocumentStoredType", EmitDefaultValue = false)]
        public int? FileDocumentStoredType { get; set; }

        /// <summary>
        /// Gets or Sets FileExtension
        /// </summary>
        [DataMember(Name = "FileExtension", EmitDefaultValue = false)]
        public string FileExtension { get; set; }
    }
}
