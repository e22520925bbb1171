using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Defines the fields of an accounts matter object returned by the /accounts endpoint.
    /// </summary>
    [DataContract]
    public class AccountsMatter
    {
        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets Matter
        /// </summary>
        [DataMember(Name = "matter", EmitDefaultValue = false)]
        public MatterData Matter { get; set; }

        /// <summary>
        /// Gets or Sets SummaryItems
        /// </summary>
        [DataMember(Name = "summaryItems", EmitDefaultValue = false)]
        public AccountsMatterSummaryItems SummaryItems { get; set; }
    }

    /// <summary>
    /// Defines the fields of an accounts matter summary object which is returned only by the /accounts endpoint
    /// </summary>
    [DataContract]
    public class AccountsMatterSummaryItems
    {
        /// <summary>
        /// Gets or sets the credit notes.
        /// </summary>
        /// <value>The credit notes.</value>
        [DataMember(Name = "creditNotes", EmitDefaultValue = false)]
        public Amount CreditNotes { get; set; }

        /// <summary>
        /// Gets or sets the billed fees.
        /// </summary>
        /// <value>The billed fees.</value>
        [DataMember(Name = "billedFees", EmitDefaultValue = false)]
        public Amount BilledFees { get; set; }

        /// <summary>
        /// Gets or sets the unbilled fees.
        /// </summary>
        /// <value>The unbilled fees.</value>
        [DataMember(Name = "unbilledFees", EmitDefaultValue = false)]
        public Amount UnbilledFees { get; set; }

        /// <summary>
        /// Gets or sets the billed cost recovery.
        /// </summary>
        /// <value>The billed cost recovery.</value>
        [DataMember(Name = "billedCostRecovery", EmitDefaultValue = false)]
        public Amount BilledCostRecovery { get; set; }

        /// <summary>
        /// Gets or sets the unbilled cost recovery.
        /// </summary>
        /// <value>The unbilled cost recovery.</value>
        [DataMember(Name = "unbilledCostRecovery", EmitDefaultValue = false)]
        public Amount UnbilledCostRecovery { get; set; }

        /// <summary>
        /// Gets or sets the billed disbursement.
        /// </summary>
        /// <value>The billed disbursement.</value>
        [DataMember(Name = "billedDisbursement", EmitDefaultValue = false)]
        public Amount BilledDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the unbilled disbursement.
        /// </summary>
        /// <value>The unbilled disbursement.</value>
        [DataMember(Name = "unbilledDisbursement", EmitDefaultValue = false)]
        public Amount UnbilledDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the anticipated disbursement.
        /// </summary>
        /// <value>The anticipated disbursement.</value>
        [DataMember(Name = "billedAnticipatedDisbursement", EmitDefaultValue = false)]
        public Amount BilledAnticipatedDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the unbilled anticipated disbursement.
        /// </summary>
        /// <value>The unbilled anticipated disbursement.</value>
        [DataMember(Name = "unbilledAnticipatedDisbursement", EmitDefaultValue = false)]
        public Amount UnbilledAnticipatedDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the billed liable disbursement.
        /// </summary>
        /// <value>The billed liable disbursement.</value>
        [DataMember(Name = "billedLiableDisbursement", EmitDefaultValue = false)]
        public Amount BilledLiableDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the billed non liable disbursement.
        /// </summary>
        /// <value>The billed non liable disbursement.</value>
        [DataMember(Name = "billedNonLiableDisbursement", EmitDefaultValue = false)]
        public Amount BilledNonLiableDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the unbilled liable disbursement.
        /// </summary>
        /// <value>The unbilled liable disbursement.</value>
        [DataMember(Name = "unbilledLiableDisbursement", EmitDefaultValue = false)]
        public Amount UnbilledLiableDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the unbilled non liable disbursement.
        /// </summary>
        /// <value>The unbilled non liable disbursement.</value>
        [DataMember(Name = "unbilledNonLiableDisbursement", EmitDefaultValue = false)]
        public Amount UnbilledNonLiableDisbursement { get; set; }

        /// <summary>
        /// Gets or sets the discounts given.
        /// </summary>
        /// <value>The discounts given.</value>
        [DataMember(Name = "discountsGiven", EmitDefaultValue = false)]
        public Amount DiscountsGiven { get; set; }

        /// <summary>
        /// Gets or sets the office balance.
        /// </summary>
        /// <value>The office balance.</value>
        [DataMember(Name = "officeBalance", EmitDefaultValue = false)]
        public Amount OfficeBalance { get; set; }

        /// <summary>
        /// Gets or sets the trust balance.
        /// </summary>
        /// <value>The trust balance.</value>
        [DataMember(Name = "trustBalance", EmitDefaultValue = false)]
        public Amount TrustBalance { get; set; }

        /// <summary>
        /// Gets or sets the controlled monies balance.
        /// </summary>
        /// <value>The controlled monies balance.</value>
        [DataMember(Name = "controlledMoniesBalance", EmitDefaultValue = false)]
        public Amount ControlledMoniesBalance { get; set; }

        /// <summary>
        /// Gets or sets the debtor balance.
        /// </summary>
        /// <value>The debtor balance.</value>
        [DataMember(Name = "debtorBalance", EmitDefaultValue = false)]
        public Amount DebtorBalance { get; set; }

        /// <summary>
        /// Gets or sets the cleared office balance.
        /// </summary>
        /// <value>The cleared office balance.</value>
        [DataMember(Name = "clearedOfficeBalance", EmitDefaultValue = false)]
        public Amount ClearedOfficeBalance { get; set; }

        /// <summary>
        /// Gets or sets the cleared credit funds.
        /// </summary>
        /// <value>The cleared credit funds.</value>
        [DataMember(Name = "clearedCreditFunds", EmitDefaultValue = false)]
        public Amount ClearedCreditFunds { get; set; }

        /// <summary>
        /// Gets or sets the cleared trust balance.
        /// </summary>
        /// <value>The cleared trust balance.</value>
        [DataMember(Name = "clearedTrustBalance", EmitDefaultValue = false)]
        public Amount ClearedTrustBalance { get; set; }

        /// <summary>
        /// Gets or sets the protected trust amount.
        /// </summary>
        /// <value>The protected trust amount.</value>
        [DataMember(Name = "protectedTrustAmount", EmitDefaultValue = false)]
        public Amount ProtectedTrustAmount { get; set; }

        /// <summary>
        /// Gets or sets the retained amount.
        /// </summary>
        /// <value>The retained amount.</value>
        [DataMember(Name = "retainedAmount", EmitDefaultValue = false)]
        public Amount RetainedAmount { get; set; }

        /// <summary>
        /// Gets or sets the credit funds.
        /// </summary>
        /// <value>The credit funds.</value>
        [DataMember(Name = "creditFunds", EmitDefaultValue = false)]
        public Amount CreditFunds { get; set; }
    }

    /// <summary>
    /// An Access Control List as read, included in Document, Client (including Contact), and Matter objects
    /// </summary>
    [DataContract]
    public class AclData
    {
        /// <summary>
        /// Gets or sets the Entries
        /// </summary>
        [DataMember(Name = "entries", EmitDefaultValue = false)]
        public List<AclEntryData> Entries { get; set; }
    }

    /// <summary>
    /// Defines the initial set of claims/operations allowed and denied.
    /// Arbitrary additional claims and operations may be included by the firm in the form of Tags
    /// </summary>
    [DataContract]
    public class AclEntryData
    {
        /// <summary>
        /// List of operations allowed by this security principal. Note that there are alternative ways of allowing an operation, via claims, Roles, etc.
        /// </summary>
        [DataMember(Name = "allowed", EmitDefaultValue = false)]
        public List<string> Allowed { get; set; }

        /// <summary>
        /// List of operations denied to this security principal. Note that there are alternative ways of denying an operation, e.g. via DenyUpdates, DenyDeletes, etc...
        /// </summary>
        [DataMember(Name = "denied", EmitDefaultValue = false)]
        public List<string> Denied { get; set; }

        /// <summary>
        /// The display name of the  security principal, typically read-only.
        /// </summary>
        [DataMember(Name = "displayName", EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is inherited. This is true if the entry is inherited from a higher order principal, with no assignments at this level
        /// </summary>
        [DataMember(Name = "inherited", EmitDefaultValue = false)]
        public bool? Inherited { get; set; }

        /// <summary>
        /// The security principal (entity) ID
        /// </summary>
        [DataMember(Name = "securityId", EmitDefaultValue = false)]
        public Guid? SecurityId { get; set; }
    }

    /// <summary>
    /// Address of an entity
    /// </summary>
    [DataContract]
    public class AddressData
    {
        /// <summary>
        /// Firm-defined address type ID
        /// </summary>
        [DataMember(Name = "addressType", EmitDefaultValue = false)]
        public System.Nullable<AddressTypeEnum> AddressType { get; set; }

        /// <summary>
        /// Label of the address if it is different from 'AddressType', e.g. Holiday Address as part of the Business Address type
        /// </summary>
        [DataMember(Name = "label", EmitDefaultValue = false)]
        public string Label { get; set; }

        /// <summary>
        /// Free-form text which is not parsed by IxmeVex. Lines are separated by line-breaks
        /// </summary>
        [DataMember(Name = "addressLine", EmitDefaultValue = false)]
        public string AddressLine { get; set; }

        /// <summary>
        /// PO Box
        /// </summary>
        [DataMember(Name = "poBox", EmitDefaultValue = false)]
        public string PoBox { get; set; }

        /// <summary>
        /// Neighbourhood, otherwise known as a 'locality'. Further unit's address
        /// </summary>
        [DataMember(Name = "neighbourhood", EmitDefaultValue = false)]
        public string Neighbourhood { get; set; }

        /// <summary>
        /// Suburb or district/borough
        /// </summary>
        [DataMember(Name = "suburb", EmitDefaultValue = false)]
        public string Suburb { get; set; }

        /// <summary>
        /// State or county
        /// </summary>
        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }

        /// <summary>
        /// Post code or zip code
        /// </summary>
        [DataMember(Name = "postCode", EmitDefaultValue = false)]
        public string PostCode { get; set; }

        /// <summary>
        /// Country
        /// </summary>
        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }
    }

    /// <summary>
    /// Represents a monetary amount along with an extra optional tax value
    /// </summary>
    [DataContract]
    public class Amount
    {
        /// <summary>
        /// Gets or sets the value
        /// </summary>
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public System.Nullable<double> Value { get; set; }

        /// <summary>
        /// Gets or sets the tax
        /// </summary>
        [DataMember(Name = "tax", EmitDefaultValue = false)]
        public System.Nullable<double> Tax { get; set; }
    }

    /// <summary>
    /// Represents an error
    /// </summary>
    [DataContract]
    public class APIError
    {
        /// <summary>
        /// A message suitable for display
        /// </summary>
        [DataMember(Name = "displayMessage", EmitDefaultValue = false)]
        public string DisplayMessage { get; set; }

        /// <summary>
        /// Additional information added by the API server about the error, e.g. technical diagnostics.
        /// </summary>
        [DataMember(Name = "debugMessage", EmitDefaultValue = false)]
        public string DebugMessage { get; set; }
    }

    /// <summary>
    /// Client object
    /// </summary>
    [DataContract]
    public class ClientData
    {
        /// <summary>
        /// Contains freeform notes or comments regarding the client
        /// </summary>
        [DataMember(Name = "notes", EmitDefaultValue = false)]
        public string Notes { get; set; }

        /// <summary>
        /// This is an identifier used to associate client data between the firm and IxmeVex. This identifier is called a client number as this is a common identifier used within IxmeVex
        /// </summary>
        [DataMember(Name = "clientNumber", EmitDefaultValue = false)]
        public string ClientNumber { get; set; }

        /// <summary>
        /// The firm 'Office' (division of the client).
        /// </summary>
        [DataMember(Name = "divisionId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> DivisionId { get; set; }

        /// <summary>
        /// Firm-defined property values
        /// </summary>
        [DataMember(Name = "properties", EmitDefaultValue = false)]
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Base entity properties: the name, ABN, and addresses
        /// </summary>
        [DataMember(Name = "entity", EmitDefaultValue = false)]
        public EntityData Entity { get; set; }

        /// <summary>
        /// Gets or sets whether or not the client has portal access
        /// </summary>
        [DataMember(Name = "portalEnabled", EmitDefaultValue = false)]
        public bool? PortalEnabled { get; set; }

        /// <summary>
        /// An Access Control List as read, included in Document, Client (including Contact), and Matter objects
        /// </summary>
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public AclData Acl { get; set; }

        /// <summary>
        /// The object, document, or property Identifier
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<Guid> Id { get; set; }

        /// <summary>
        /// The datestamp of the object, for concurrency and versioning control, in ticks. Used for incremental polling by some interfaces.
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public System.Nullable<long> Timestamp { get; set; }

        /// <summary>
        /// The date the object was created on
        /// </summary>
        [DataMember(Name = "createdOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who created the object
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The date the object was last updated on
        /// </summary>
        [DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastUpdatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who last updated the object
        /// </summary>
        [DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted
        /// </summary>
        [DataMember(Name = "isDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system
        /// </summary>
        [DataMember(Name = "isSystem", EmitDefaultValue = false)]
        public System.Nullable<bool> IsSystem { get; set; }
    }

    /// <summary>
    /// Properties which may be assigned to a matter or client
    /// </summary>
    [DataContract]
    public class ClientDataRequest
    {
        /// <summary>
        /// An object of string key-value pairs
        /// </summary>
        [DataMember(Name = "properties", EmitDefaultValue = false)]
        public object Properties { get; set; }
    }

    /// <summary>
    /// Represents the query/filter used for searching clients/contacts
    /// </summary>
    [DataContract]
    public class ClientQuerySpec
    {
        /// <summary>
        /// Return contacts associated to the client identified by this identifier. If no value is provided, all clients are queried otherwise only the specified client is queried
        /// </summary>
        [DataMember(Name = "clientId", EmitDefaultValue = false)]
        public System.Nullable<Guid> ClientId { get; set; }

        /// <summary>
        /// Gets or sets whether to include in-active Clients/Contacts
        /// </summary>
        [DataMember(Name = "showInactive", EmitDefaultValue = false)]
        public System.Nullable<bool> ShowInactive { get; set; }

        /// <summary>
        /// Keywords - optional string, where multiple words are separated by spaces.
        /// </summary>
        [DataMember(Name = "keywords", EmitDefaultValue = false)]
        public string Keywords { get; set; }

        /// <summary>
        /// Gets or sets whether to include deleted Clients/Contacts
        /// </summary>
        [DataMember(Name = "includeDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IncludeDeleted { get; set; }

        /// <summary>
        /// Page number
        /// </summary>
        [DataMember(Name = "pageIndex", EmitDefaultValue = false)]
        public System.Nullable<int> PageIndex { get; set; }

        /// <summary>
        /// The number of items per page
        /// </summary>
        [DataMember(Name = "pageSize", EmitDefaultValue = false)]
        public System.Nullable<int> PageSize { get; set; }

        /// <summary>
        /// Gets or sets the list of sort orders for the records
        /// </summary>
        [DataMember(Name = "sortOrder", EmitDefaultValue = false)]
        public List<string> SortOrder { get; set; }

        /// <summary>
        /// Sort order of returned items when grouping a query
        /// </summary>
        [DataMember(Name = "groupOrder", EmitDefaultValue = false)]
        public List<string> GroupOrder { get; set; }
    }

    /// <summary>
    /// Represents a note attached to a document
    /// </summary>
    [DataContract]
    public class CloudDocumentNoteData
    {
        /// <summary>
        /// Gets or sets the date of the note
        /// </summary>
        [DataMember(Name = "dateOfNote", EmitDefaultValue = false)]
        public System.Nullable<DateTime> DateOfNote { get; set; }

        /// <summary>
        /// Gets or sets the contents.  If there are more than 255 characters, only the last 255 will be returned
        /// </summary>
        [DataMember(Name = "contents", EmitDefaultValue = false)]
        public string Contents { get; set; }

        /// <summary>
        /// Gets or sets the title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
    }

    /// <summary>
    /// Represents a comment
    /// </summary>
    [DataContract]
    public class CommentData
    {
        /// <summary>
        /// The unique identifier of the matter the comment refers to
        /// </summary>
        [DataMember(Name = "matterID", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> MatterID { get; set; }

        /// <summary>
        /// The unique identifier of the employee who created the comment
        /// </summary>
        [DataMember(Name = "creatorId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> CreatorId { get; set; }

        /// <summary>
        /// The employee who created the comment
        /// </summary>
        [DataMember(Name = "creator", EmitDefaultValue = false)]
        public EntityBasicData Creator { get; set; }

        /// <summary>
        /// The date the comment was posted
        /// </summary>
        [DataMember(Name = "postedDate", EmitDefaultValue = false)]
        public System.Nullable<System.DateTime> PostedDate { get; set; }

        /// <summary>
        /// The date the comment was edited
        /// </summary>
        [DataMember(Name = "lastEditDate", EmitDefaultValue = false)]
        public System.Nullable<System.DateTime> LastEditDate { get; set; }

        /// <summary>
        /// The body of the comment in plain text
        /// </summary>
        [DataMember(Name = "body", EmitDefaultValue = false)]
        public string Body { get; set; }

        /// <summary>
        /// The documents attached to this comment
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<System.Nullable<System.Guid>> Attachments { get; set; }

        /// <summary>
        /// The unique identifier of the comment
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// The datestamp of the object, for concurrency and versioning control, in ticks. Used for incremental polling by some interfaces.
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public System.Nullable<long> Timestamp { get; set; }

        /// <summary>
        /// The date the object was created on
        /// </summary>
        [DataMember(Name = "createdOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who created the object
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The date the object was last updated on
        /// </summary>
        [DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastUpdatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who last updated the object
        /// </summary>
        [DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted
        /// </summary>
        [DataMember(Name = "isDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system
        /// </summary>
        [DataMember(Name = "isSystem", EmitDefaultValue = false)]
        public System.Nullable<bool> IsSystem { get; set; }
    }

    /// <summary>
    /// Represents a comment result 
    /// </summary>
    [DataContract]
    public class CommentResult
    {
        /// <summary>
        /// The unique identifier of the comment created
        /// </summary>
        [DataMember(Name = "commentId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> CommentId { get; set; }
    }

    /// <summary>
    /// Reference to an entity with id and name
    /// </summary>
    [DataContract]
    public class DataRefEntityData
    {
        /// <summary>
        /// The unique identifier of the entity of the discussion
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// The name of the entity of the discussion
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }

    /// <summary>
    /// Represents a Discussion
    /// </summary>
    [DataContract]
    public class DiscussionData
    {
        /// <summary>
        /// The creator of the discussion
        /// </summary>
        [DataMember(Name = "creator", EmitDefaultValue = false)]
        public DataRefEntityData Creator { get; set; }

        /// <summary>
        /// The unique identifier of the entity (client/contact/employee/matter) that the discussion belongs to
        /// </summary>
        [DataMember(Name = "subjectId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> SubjectId { get; set; }

        /// <summary>
        /// The type of the entity (client/contact/employee/matter) that the discussion belongs to
        /// </summary>
        [DataMember(Name = "subjectType", EmitDefaultValue = false)]
        public string SubjectType { get; set; }

        /// <summary>
        /// The display name of the entity (client/contact/employee/matter) that the discussion belongs to
        /// </summary>
        [DataMember(Name = "subjectName", EmitDefaultValue = false)]
        public string SubjectName { get; set; }

        /// <summary>
        /// The discussion summary
        /// </summary>
        [DataMember(Name = "summary", EmitDefaultValue = false)]
        public string Summary { get; set; }

        /// <summary>
        /// The body of the discussion in plain text
        /// </summary>
        [DataMember(Name = "body", EmitDefaultValue = false)]
        public string Body { get; set; }

        /// <summary>
        /// The date of the last comment posted on this discussion
        /// </summary>
        [DataMember(Name = "lastCommentPostDate", EmitDefaultValue = false)]
        public System.Nullable<System.DateTime> LastCommentPostDate { get; set; }

        /// <summary>
        /// An Access Control List as read, included in Document, Client (including Contact), and Matter objects
        /// </summary>
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public AclData Acl { get; set; }

        /// <summary>
        /// The unique identifier of the discussion
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// The datestamp of the object, for concurrency and versioning control, in ticks. Used for incremental polling by some interfaces.
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public System.Nullable<long> Timestamp { get; set; }

        /// <summary>
        /// The date the object was created on
        /// </summary>
        [DataMember(Name = "createdOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who created the object
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The date the object was last updated on
        /// </summary>
        [DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastUpdatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who last updated the object
        /// </summary>
        [DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted
        /// </summary>
        [DataMember(Name = "isDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system
        /// </summary>
        [DataMember(Name = "isSystem", EmitDefaultValue = false)]
        public System.Nullable<bool> IsSystem { get; set; }
    }

    /// <summary>
    /// Represents a a document
    /// </summary>
    [DataContract]
    public class DocumentData
    {

        /// <summary>
        /// The object id which this document is linked to
        /// </summary>
        [DataMember(Name = "containerId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> ContainerId { get; set; }

        /// <summary>
        /// The name of the document including the extension
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// The description of the document
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// File system path, subject to restrictions by the firm
        /// </summary>
        [DataMember(Name = "folderPath", EmitDefaultValue = false)]
        public string FolderPath { get; set; }

        /// <summary>
        /// Filename extension
        /// </summary>
        [DataMember(Name = "extension", EmitDefaultValue = false)]
        public string Extension { get; set; }

        /// <summary>
        /// Associated labels
        /// </summary>
        [DataMember(Name = "labels", EmitDefaultValue = false)]
        public List<string> Labels { get; set; }

        /// <summary>
        /// Associated properties defined by the firm
        /// </summary>
        [DataMember(Name = "properties", EmitDefaultValue = false)]
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Gets or sets the Access Control List of the document being worked with. If no ACL is provided, restrictive ACL rules will be used by default. 
        /// Access Control Lists may be read at any time, but can only be modified when a new document is being created. 
        /// </summary>
        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public AclData Acl { get; set; }

        /// <summary>
        /// The last 50 notes associated with the document
        /// </summary>
        [DataMember(Name = "notes", EmitDefaultValue = false)]
        public List<CloudDocumentNoteData> Notes { get; set; }

        /// <summary>
        /// The last revision date of the document
        /// </summary>
        [DataMember(Name = "lastRevision", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastRevision { get; set; }

        /// <summary>
        /// The object, document, or property Identifier
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// The datestamp of the object, for concurrency and versioning control, in ticks. Used for incremental polling by some interfaces.
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public System.Nullable<long> Timestamp { get; set; }

        /// <summary>
        /// The date the object was created on
        /// </summary>
        [DataMember(Name = "createdOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who created the object
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The date the object was last updated on
        /// </summary>
        [DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastUpdatedOn { get; set; }

        /// <summary>
        /// The user or display name of the user who last updated the object
        /// </summary>
        [DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted
        /// </summary>
        [DataMember(Name = "isDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system
        /// </summary>
        [DataMember(Name = "isSystem", EmitDefaultValue = false)]
        public System.Nullable<bool> IsSystem { get; set; }
    }

    /// <summary>
    /// Brief employee info
    /// </summary>
    [DataContract]
    public class EmployeeBasicData
    {

        /// <summary>
        /// The name by which the person prefers to be known.
        /// </summary>
        [DataMember(Name = "preferredName", EmitDefaultValue = false)]
        public string PreferredName { get; set; }

        /// <summary>
        /// Job title.
        /// </summary>
        [DataMember(Name = "jobTitle", EmitDefaultValue = false)]
        public string JobTitle { get; set; }

        /// <summary>
        /// Department, which may be further sub-determined depending on the firm's particular setup.
        /// </summary>
        [DataMember(Name = "department", EmitDefaultValue = false)]
        public string Department { get; set; }

        /// <summary>
        /// Security identifer of this employee. Can be used to further query employee-specific information.
        /// </summary>
        [DataMember(Name = "employeeId", EmitDefaultValue = false)]
        public System.Nullable<Guid> EmployeeId { get; set; }
    }

    /// <summary>
    /// Gets or sets an employee
    /// </summary>
    [DataContract]
    public class EmployeeData
    {
        /// <summary>
        /// Gets or sets the job title
        /// </summary>
        [DataMember(Name = "jobTitle", EmitDefaultValue = false)]
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the department
        /// </summary>
        [DataMember(Name = "department", EmitDefaultValue = false)]
        public string Department { get; set; }

        /// <summary>
        /// Base entity properties: the name, ABN, and addresses
        /// </summary>
        [DataMember(Name = "entity", EmitDefaultValue = false)]
        public EntityData Entity { get; set; }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> Id { get; set; }

        /// <summary>
        /// Gets or sets the timestamp
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public System.Nullable<long> Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the created on
        /// </summary>
        [DataMember(Name = "createdOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the created by
        /// </summary>
        [DataMember(Name = "createdBy", EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the last updated on
        /// </summary>
        [DataMember(Name = "lastUpdatedOn", EmitDefaultValue = false)]
        public System.Nullable<DateTime> LastUpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets the last updated by
        /// </summary>
        [DataMember(Name = "lastUpdatedBy", EmitDefaultValue = false)]
        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted
        /// </summary>
        [DataMember(Name = "isDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system
        /// </summary>
        [DataMember(Name = "isSystem", EmitDefaultValue = false)]
        public System.Nullable<bool> IsSystem { get; set; }

        /// <summary>
        /// Preferred employee name
        /// </summary>
        [DataMember(Name = "preferredName", EmitDefaultValue = false)]
        public string PreferredName { get; set; }
    }

    /// <summary>
    /// Properties indicating the role of an employee on a particular matter
    /// </summary>
    [DataContract]
    public class EmployeeMatterData
    {

        /// <summary>
        /// The role of the employee on this matter. Additional roles may be added by the firm
        /// </summary>
        [DataMember(Name = "role", EmitDefaultValue = false)]
        public System.Nullable<RoleEnum> Role { get; set; }

        /// <summary>
        /// The employee's identifier
        /// </summary>
        [DataMember(Name = "employeeId", EmitDefaultValue = false)]
        public System.Nullable<System.Guid> EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the employee
        /// </summary>
        [DataMember(Name = "employee", EmitDefaultValue = false)]
        public EmployeeData Employee { get; set; }
    }

    /// <summary>
    /// Represents the query/filter used for searching Employees
    /// </summary>
    [DataContract]
    public class EmployeeQuerySpec
    {
        /// <summary>
        /// Local employee network username to search employee by. If this flag is being used, employee is returned as part of the response
        /// </summary>
        [DataMember(Name = "userName", EmitDefaultValue = false)]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or Sets QuickSearchText
        /// </summary>
        [DataMember(Name = "quickSearchText", EmitDefaultValue = false)]
        public string QuickSearchText { get; set; }

        /// <summary>
        /// Gets or sets whether to show the deleted employees
        /// </summary>
        [DataMember(Name = "showDeleted", EmitDefaultValue = false)]
        public System.Nullable<bool> ShowDeleted { get; set; }

        /// <summary>
        /// Gets or sets whether to show the inactive employees
        /// </summary>
        [DataMember(Name = "showInactive", EmitDefaultValue = false)]
        public System.Nullable<bool> ShowInactive { get; set; }

        /// <summary>
        /// Page number
        /// </summary>
        [DataMember(Name = "pageIndex", EmitDefaultValue = false)]
        public System.Nullable<int> PageIndex { get; set; }

        /// <summary>
        /// The number of items per page
        /// </summary>
        [DataMember(Name = "pageSize", EmitDefaultValue = false)]
        public System.Nullable<int> PageSize { get; set; }
    }
}
