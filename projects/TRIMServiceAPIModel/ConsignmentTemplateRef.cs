/*
 * Exposes a consignment template's settings as serializable, documented service properties over
 * TrimMainObjectRef. Each property pairs a private backing field with a ConsignmentTemplate
 * PropertyIds constant. The getter stores setPropertyValue's result back in the field and returns
 * it, and the setter stores the given value directly. Most members carry no GET Verb and two are
 * marked required, so the documentation presents this type largely as settable settings rather
 * than read-only values. getTrimType supplies BaseObjectTypes.ConsignmentTemplate.
 */
using ServiceStack;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Only DataMember properties are serialized, so all 21 values leave through their getters and
    /// each one triggers a setPropertyValue call.
    /// </summary>
    [DataContract]
    public class ConsignmentTemplateRef : TrimMainObjectRef
    {
        /// <summary>
        /// Twenty-one backing fields: fourteen boolean flags, three enum-typed values and four
        /// strings. Each is overwritten by its getter on every read.
        /// </summary>
        TrimProperty<Boolean> _allowOnHold;
        TrimProperty<Boolean> _allowOutsideSchedule;
        TrimProperty<Boolean> _authenticateApprovals;
        TrimProperty<Boolean> _autoRenderToPDF;
        TrimProperty<Boolean> _basicRecordsOnly;
        TrimProperty<TriggerRounding> _cutoffRounding;
        TrimStringProperty _description;
        TrimProperty<ConsignmentDisposalType> _disposalMethod;
        TrimProperty<Boolean> _excludeXDMSRecords;
        TrimStringProperty _filterString;
        TrimProperty<Boolean> _keepTransferredDocuments;
        TrimProperty<Boolean> _needsTransferAck;
        TrimStringProperty _numberPrefix;
        TrimProperty<Boolean> _onlyScheduledDisposal;
        TrimProperty<Boolean> _ownerApproval;
        TrimStringProperty _queryString;
        TrimProperty<ConsignmentReportLayoutType> _reportLayoutType;
        TrimProperty<Boolean> _selectingTopContainers;
        TrimProperty<Boolean> _signedApprovals;
        TrimProperty<Boolean> _useOwnerAdminForApproval;
        TrimProperty<Boolean> _useScheduleTransferLocation;

        /// <summary>
        /// Returns the object type that matches the ConsignmentTemplate-prefixed PropertyIds passed
        /// by every getter below.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ConsignmentTemplate;
        }

        /// <summary>
        /// No Verb is given, so this boolean's documentation is not scoped to GET. The same holds
        /// for every member in this class except DisposalMethod.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateAllowOnHold")]
        [ApiMember(Name = "ConsignmentTemplateAllowOnHold", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AllowOnHold { get { _allowOnHold = this.setPropertyValue(_allowOnHold, PropertyIds.ConsignmentTemplateAllowOnHold); return _allowOnHold; } set { _allowOnHold = value; } }

        [DataMember(Name = "ConsignmentTemplateAllowOutsideSchedule")]
        [ApiMember(Name = "ConsignmentTemplateAllowOutsideSchedule", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AllowOutsideSchedule { get { _allowOutsideSchedule = this.setPropertyValue(_allowOutsideSchedule, PropertyIds.ConsignmentTemplateAllowOutsideSchedule); return _allowOutsideSchedule; } set { _allowOutsideSchedule = value; } }

        [DataMember(Name = "ConsignmentTemplateAuthenticateApprovals")]
        [ApiMember(Name = "ConsignmentTemplateAuthenticateApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AuthenticateApprovals { get { _authenticateApprovals = this.setPropertyValue(_authenticateApprovals, PropertyIds.ConsignmentTemplateAuthenticateApprovals); return _authenticateApprovals; } set { _authenticateApprovals = value; } }

        [DataMember(Name = "ConsignmentTemplateAutoRenderToPDF")]
        [ApiMember(Name = "ConsignmentTemplateAutoRenderToPDF", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AutoRenderToPDF { get { _autoRenderToPDF = this.setPropertyValue(_autoRenderToPDF, PropertyIds.ConsignmentTemplateAutoRenderToPDF); return _autoRenderToPDF; } set { _autoRenderToPDF = value; } }

        [DataMember(Name = "ConsignmentTemplateBasicRecordsOnly")]
        [ApiMember(Name = "ConsignmentTemplateBasicRecordsOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> BasicRecordsOnly { get { _basicRecordsOnly = this.setPropertyValue(_basicRecordsOnly, PropertyIds.ConsignmentTemplateBasicRecordsOnly); return _basicRecordsOnly; } set { _basicRecordsOnly = value; } }

        /// <summary>
        /// Documented as a string, with ApiAllowableValues listing the names of the TriggerRounding
        /// enum as the permitted values.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateCutoffRounding")]
        [ApiMember(Name = "ConsignmentTemplateCutoffRounding", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("ConsignmentTemplateCutoffRounding", typeof(TriggerRounding))]
        public TrimProperty<TriggerRounding> CutoffRounding { get { _cutoffRounding = this.setPropertyValue(_cutoffRounding, PropertyIds.ConsignmentTemplateCutoffRounding); return _cutoffRounding; } set { _cutoffRounding = value; } }

        /// <summary>
        /// One of only two members here marked IsRequired, so the documentation expects callers to
        /// supply it.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateDescription")]
        [ApiMember(Name = "ConsignmentTemplateDescription", DataType = "string", IsRequired = true)]
        public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.ConsignmentTemplateDescription); return _description; } set { _description = value; } }

        /// <summary>
        /// The only member in this class whose ApiMember is scoped to GET. Its allowable values
        /// come from ConsignmentDisposalType.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateDisposalMethod")]
        [ApiMember(Name = "ConsignmentTemplateDisposalMethod", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentTemplateDisposalMethod", typeof(ConsignmentDisposalType))]
        public TrimProperty<ConsignmentDisposalType> DisposalMethod { get { _disposalMethod = this.setPropertyValue(_disposalMethod, PropertyIds.ConsignmentTemplateDisposalMethod); return _disposalMethod; } set { _disposalMethod = value; } }

        /// <summary>
        /// Boolean flags wrap Boolean in TrimProperty and are documented as boolean. The wrapper,
        /// not a bare bool, is what the serializer writes.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateExcludeXDMSRecords")]
        [ApiMember(Name = "ConsignmentTemplateExcludeXDMSRecords", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> ExcludeXDMSRecords { get { _excludeXDMSRecords = this.setPropertyValue(_excludeXDMSRecords, PropertyIds.ConsignmentTemplateExcludeXDMSRecords); return _excludeXDMSRecords; } set { _excludeXDMSRecords = value; } }

        /// <summary>
        /// FilterString and QueryString are plain TrimStringProperty values. Nothing in this class
        /// parses or checks their content.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateFilterString")]
        [ApiMember(Name = "ConsignmentTemplateFilterString", DataType = "string", IsRequired = false)]
        public TrimStringProperty FilterString { get { _filterString = this.setPropertyValue(_filterString, PropertyIds.ConsignmentTemplateFilterString); return _filterString; } set { _filterString = value; } }

        [DataMember(Name = "ConsignmentTemplateKeepTransferredDocuments")]
        [ApiMember(Name = "ConsignmentTemplateKeepTransferredDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> KeepTransferredDocuments { get { _keepTransferredDocuments = this.setPropertyValue(_keepTransferredDocuments, PropertyIds.ConsignmentTemplateKeepTransferredDocuments); return _keepTransferredDocuments; } set { _keepTransferredDocuments = value; } }

        [DataMember(Name = "ConsignmentTemplateNeedsTransferAck")]
        [ApiMember(Name = "ConsignmentTemplateNeedsTransferAck", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> NeedsTransferAck { get { _needsTransferAck = this.setPropertyValue(_needsTransferAck, PropertyIds.ConsignmentTemplateNeedsTransferAck); return _needsTransferAck; } set { _needsTransferAck = value; } }

        /// <summary>
        /// The second member marked IsRequired, alongside Description.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateNumberPrefix")]
        [ApiMember(Name = "ConsignmentTemplateNumberPrefix", DataType = "string", IsRequired = true)]
        public TrimStringProperty NumberPrefix { get { _numberPrefix = this.setPropertyValue(_numberPrefix, PropertyIds.ConsignmentTemplateNumberPrefix); return _numberPrefix; } set { _numberPrefix = value; } }

        [DataMember(Name = "ConsignmentTemplateOnlyScheduledDisposal")]
        [ApiMember(Name = "ConsignmentTemplateOnlyScheduledDisposal", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> OnlyScheduledDisposal { get { _onlyScheduledDisposal = this.setPropertyValue(_onlyScheduledDisposal, PropertyIds.ConsignmentTemplateOnlyScheduledDisposal); return _onlyScheduledDisposal; } set { _onlyScheduledDisposal = value; } }

        [DataMember(Name = "ConsignmentTemplateOwnerApproval")]
        [ApiMember(Name = "ConsignmentTemplateOwnerApproval", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> OwnerApproval { get { _ownerApproval = this.setPropertyValue(_ownerApproval, PropertyIds.ConsignmentTemplateOwnerApproval); return _ownerApproval; } set { _ownerApproval = value; } }

        [DataMember(Name = "ConsignmentTemplateQueryString")]
        [ApiMember(Name = "ConsignmentTemplateQueryString", DataType = "string", IsRequired = false)]
        public TrimStringProperty QueryString { get { _queryString = this.setPropertyValue(_queryString, PropertyIds.ConsignmentTemplateQueryString); return _queryString; } set { _queryString = value; } }

        /// <summary>
        /// The enum type named in ApiAllowableValues must match the TrimProperty type argument, or
        /// the documented values and the real type would differ.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateReportLayoutType")]
        [ApiMember(Name = "ConsignmentTemplateReportLayoutType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("ConsignmentTemplateReportLayoutType", typeof(ConsignmentReportLayoutType))]
        public TrimProperty<ConsignmentReportLayoutType> ReportLayoutType { get { _reportLayoutType = this.setPropertyValue(_reportLayoutType, PropertyIds.ConsignmentTemplateReportLayoutType); return _reportLayoutType; } set { _reportLayoutType = value; } }

        [DataMember(Name = "ConsignmentTemplateSelectingTopContainers")]
        [ApiMember(Name = "ConsignmentTemplateSelectingTopContainers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> SelectingTopContainers { get { _selectingTopContainers = this.setPropertyValue(_selectingTopContainers, PropertyIds.ConsignmentTemplateSelectingTopContainers); return _selectingTopContainers; } set { _selectingTopContainers = value; } }

        [DataMember(Name = "ConsignmentTemplateSignedApprovals")]
        [ApiMember(Name = "ConsignmentTemplateSignedApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> SignedApprovals { get { _signedApprovals = this.setPropertyValue(_signedApprovals, PropertyIds.ConsignmentTemplateSignedApprovals); return _signedApprovals; } set { _signedApprovals = value; } }

        [DataMember(Name = "ConsignmentTemplateUseOwnerAdminForApproval")]
        [ApiMember(Name = "ConsignmentTemplateUseOwnerAdminForApproval", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> UseOwnerAdminForApproval { get { _useOwnerAdminForApproval = this.setPropertyValue(_useOwnerAdminForApproval, PropertyIds.ConsignmentTemplateUseOwnerAdminForApproval); return _useOwnerAdminForApproval; } set { _useOwnerAdminForApproval = value; } }

        /// <summary>
        /// The last property follows the same pattern: the getter refreshes its field through
        /// setPropertyValue and the setter assigns the field directly.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateUseScheduleTransferLocation")]
        [ApiMember(Name = "ConsignmentTemplateUseScheduleTransferLocation", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> UseScheduleTransferLocation { get { _useScheduleTransferLocation = this.setPropertyValue(_useScheduleTransferLocation, PropertyIds.ConsignmentTemplateUseScheduleTransferLocation); return _useScheduleTransferLocation; } set { _useScheduleTransferLocation = value; } }

    }
}
