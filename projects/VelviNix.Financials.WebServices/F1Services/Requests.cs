using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace VelviNix.Financials.WebServices.F1Services
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentRegisterItem_DoGetDetails_Request : RequestBase
    {
        private string documentReferenceNumberField;
        private string documentRegisterNameField;
        private int uniqueNumberField;

        [XmlAttributeAttribute()]
        public string DocumentReferenceNumber
        {
            get { return this.documentReferenceNumberField; }
            set { this.documentReferenceNumberField = value; }
        }

        [XmlAttributeAttribute()]
        public string DocumentRegisterName
        {
            get { return this.documentRegisterNameField; }
            set { this.documentRegisterNameField = value; }
        }

        [XmlAttributeAttribute()]
        public int UniqueNumber
        {
            get { return this.uniqueNumberField; }
            set { this.uniqueNumberField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentRegisterItem_DoGetList_Request : RequestBase
    {
        private DocumentRegisterItemCriteriaItem[] criteriaListField;

        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("critSpec")]
        public DocumentRegisterItemCriteriaItem[] CriteriaList
        {
            get { return this.criteriaListField; }
            set { this.criteriaListField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentRegister_DoValidateReferenceByRegisterLocation_Request : RequestBase
    {
        private string documentReferenceNumberField;
        private string documentRegisterNameField;
        private string checkDuplicatesField;
        private string documentRegisterLocnField;

        [XmlAttributeAttribute()]
        public string DocumentReferenceNumber
        {
            get { return this.documentReferenceNumberField; }
            set { this.documentReferenceNumberField = value; }
        }

        [XmlAttributeAttribute()]
        public string DocumentRegisterName
        {
            get { return this.documentRegisterNameField; }
            set { this.documentRegisterNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string CheckDuplicates
        {
            get { return this.checkDuplicatesField; }
            set { this.checkDuplicatesField = value; }
        }

        [XmlAttributeAttribute()]
        public string DocumentRegisterLocn
        {
            get { return this.documentRegisterLocnField; }
            set { this.documentRegisterLocnField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentRegister_DoValidateReference_Request : RequestBase
    {
        private string documentReferenceNumberField;
        private string documentRegisterNameField;
        private string checkDuplicatesField;

        [XmlAttributeAttribute()]
        public string DocumentReferenceNumber
        {
            get { return this.documentReferenceNumberField; }
            set { this.documentReferenceNumberField = value; }
        }

        [XmlAttributeAttribute()]
        public string DocumentRegisterName
        {
            get { return this.documentRegisterNameField; }
            set { this.documentRegisterNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string CheckDuplicates
        {
            get { return this.checkDuplicatesField; }
            set { this.checkDuplicatesField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class DocumentFile_DoInsert_Request : RequestBase
    {
        private DocumentFile_Item documentFileItemField;
        private bool performCommitField;

        public DocumentFile_DoInsert_Request()
        {
            this.performCommitField = true;
        }

        [XmlElementAttribute(Order=0)]
        public DocumentFile_Item DocumentFileItem
        {
            get { return this.documentFileItemField; }
            set { this.documentFileItemField = value; }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(true)]
        public bool PerformCommit
        {
            get { return this.performCommitField; }
            set { this.performCommitField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoReadAccountByComponent_Request : RequestBase
    {
        private string chartNameField;
        private string component01ValueField;
        private string component02ValueField;
        private string component03ValueField;
        private string component04ValueField;
        private string component05ValueField;
        private string component06ValueField;
        private string component07ValueField;
        private string component08ValueField;
        private string component09ValueField;
        private string component10ValueField;
        private string component11ValueField;
        private string component12ValueField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component01Value
        {
            get { return this.component01ValueField; }
            set { this.component01ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component02Value
        {
            get { return this.component02ValueField; }
            set { this.component02ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component03Value
        {
            get { return this.component03ValueField; }
            set { this.component03ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component04Value
        {
            get { return this.component04ValueField; }
            set { this.component04ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component05Value
        {
            get { return this.component05ValueField; }
            set { this.component05ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component06Value
        {
            get { return this.component06ValueField; }
            set { this.component06ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component07Value
        {
            get { return this.component07ValueField; }
            set { this.component07ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component08Value
        {
            get { return this.component08ValueField; }
            set { this.component08ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component09Value
        {
            get { return this.component09ValueField; }
            set { this.component09ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component10Value
        {
            get { return this.component10ValueField; }
            set { this.component10ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component11Value
        {
            get { return this.component11ValueField; }
            set { this.component11ValueField = value; }
        }

        [XmlAttributeAttribute()]
        public string Component12Value
        {
            get { return this.component12ValueField; }
            set { this.component12ValueField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoValidate_Request : RequestBase
    {
        private string chartNameField;
        private string accountNumberField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string AccountNumber
        {
            get { return this.accountNumberField; }
            set { this.accountNumberField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccountAddress_DoUpdate_Request : RequestBase
    {
        private ChartAccountAddress_Item chartAccountAddressItemField;

        [XmlElementAttribute(Order=0)]
        public ChartAccountAddress_Item ChartAccountAddressItem
        {
            get { return this.chartAccountAddressItemField; }
            set { this.chartAccountAddressItemField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoGetList_Request : RequestBase
    {
        private ChartAccountCriteriaItem[] criteriaListField;
        private string searchKeyField;
        private string chartNameField;
        private string accountNumberField;
        private string performReadBriefField;

        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("critSpec")]
        public ChartAccountCriteriaItem[] CriteriaList
        {
            get { return this.criteriaListField; }
            set { this.criteriaListField = value; }
        }

        [XmlAttributeAttribute()]
        public string SearchKey
        {
            get { return this.searchKeyField; }
            set { this.searchKeyField = value; }
        }

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string AccountNumber
        {
            get { return this.accountNumberField; }
            set { this.accountNumberField = value; }
        }

        [XmlAttributeAttribute()]
        public string PerformReadBrief
        {
            get { return this.performReadBriefField; }
            set { this.performReadBriefField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoDelete_Request : RequestBase
    {
        private string chartNameField;
        private string accountField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string Account
        {
            get { return this.accountField; }
            set { this.accountField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoUpdate_Request : RequestBase
    {
        private ChartAccount_Item chartAccountItemField;

        [XmlElementAttribute(Order=0)]
        public ChartAccount_Item ChartAccountItem
        {
            get { return this.chartAccountItemField; }
            set { this.chartAccountItemField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoGetDefaults_Request : RequestBase
    {
        private string chartNameField;
        private string autoGenerateAccountNumberIndField;
        private string autoGenerateInputMaskField;

        public ChartAccount_DoGetDefaults_Request()
        {
            this.autoGenerateAccountNumberIndField = "N";
            this.autoGenerateInputMaskField = "";
        }

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute("N")]
        public string AutoGenerateAccountNumberInd
        {
            get { return this.autoGenerateAccountNumberIndField; }
            set { this.autoGenerateAccountNumberIndField = value; }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute("")]
        public string AutoGenerateInputMask
        {
            get { return this.autoGenerateInputMaskField; }
            set { this.autoGenerateInputMaskField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class ChartAccount_DoGetDetails_Request : RequestBase
    {
        private string chartNameField;
        private string accountField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }

        [XmlAttributeAttribute()]
        public string Account
        {
            get { return this.accountField; }
            set { this.accountField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Chart_DoDelete_Request : RequestBase
    {
        private string chartNameField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Chart_DoUpdate_Request : RequestBase
    {
        private Chart_Item chartItemField;

        [XmlElementAttribute(Order=0)]
        public Chart_Item ChartItem
        {
            get { return this.chartItemField; }
            set { this.chartItemField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Chart_DoGetDefaults_Request : RequestBase
    {
        private string chartNameField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class Chart_DoGetDetails_Request : RequestBase
    {
        private string chartNameField;

        [XmlAttributeAttribute()]
        public string ChartName
        {
            get { return this.chartNameField; }
            set { this.chartNameField = value; }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://VelviNixCorp.com/T1.F1.Public/Services")]
    public class SystemAddress_DoGetList_Request : RequestBase
    {
        private AddressCriteriaItem[] criteriaListField;
        private string searchKeyField;

        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("critSpec")]
        public AddressCriteriaItem[] CriteriaList
        {
            get { return this.criteriaListField; }
            set { this.criteriaListField = value; }
        }

        [XmlAttributeAttribute()]
        public string SearchKey
        {
            get { return this.searchKeyField; }
            set { this.searchKeyField = value; }
        }
    }
}
