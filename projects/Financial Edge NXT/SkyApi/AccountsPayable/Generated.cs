#pragma warning disable 8618
#pragma warning disable 1591

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum AddressContactMethodContactType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Business")]
        Business = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Cell")]
        Cell = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Emergency")]
        Emergency = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Fax")]
        Fax = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Home")]
        Home = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Pager")]
        Pager = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"WebAddress")]
        WebAddress = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Main")]
        Main = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"Work")]
        Work = 8,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateAddressContactMethodContactType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Business")]
        Business = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Cell")]
        Cell = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Emergency")]
        Emergency = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Fax")]
        Fax = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Home")]
        Home = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Pager")]
        Pager = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"WebAddress")]
        WebAddress = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Main")]
        Main = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"Work")]
        Work = 8,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateInvoiceApprovalStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"PartiallyPaid")]
        PartiallyPaid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateInvoicePaymentDetailsPaymentMethod
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Check")]
        Check = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"EFT")]
        EFT = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"BankDraft")]
        BankDraft = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"CreditCard")]
        CreditCard = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateInvoicePostStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"DoNotPost")]
        DoNotPost = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"NotYetPosted")]
        NotYetPosted = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Posted")]
        Posted = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateVendorAddressSuffix
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Sr")]
        Sr = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Jr")]
        Jr = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"II")]
        II = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"III")]
        III = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"IV")]
        IV = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Esq")]
        Esq = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"CPA")]
        CPA = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"DDS")]
        DDS = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"DMin")]
        DMin = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"EdD")]
        EdD = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"MD")]
        MD = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"MEd")]
        MEd = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"OOD")]
        OOD = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"PhD")]
        PhD = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"RN")]
        RN = 14,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateVendorAddressTitle
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Mr")]
        Mr = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Mrs")]
        Mrs = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Ms")]
        Ms = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Brother")]
        Brother = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Captain")]
        Captain = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Chief")]
        Chief = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Dr")]
        Dr = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Drs")]
        Drs = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"Governor")]
        Governor = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"Master")]
        Master = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"Miss")]
        Miss = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"Pastor")]
        Pastor = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"Prof")]
        Prof = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"Rabbi")]
        Rabbi = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"Rev")]
        Rev = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"TheHonorable")]
        TheHonorable = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"Major")]
        Major = 16,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateVendorNoteActionNoteType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Note")]
        Note = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Action")]
        Action = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateVendorVendorStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateVendorVendorType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Organization")]
        Organization = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Individual")]
        Individual = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CustomFieldOptionsType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Text")]
        Text = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Number")]
        Number = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"DateTime")]
        DateTime = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Currency")]
        Currency = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Boolean")]
        Boolean = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Table")]
        Table = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"FuzzyDate")]
        FuzzyDate = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CustomFieldType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Text")]
        Text = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Number")]
        Number = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"DateTime")]
        DateTime = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Currency")]
        Currency = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Boolean")]
        Boolean = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Table")]
        Table = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"FuzzyDate")]
        FuzzyDate = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum DistributionTypeCode
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceDetailPostStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"DoNotPost")]
        DoNotPost = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"NotYetPosted")]
        NotYetPosted = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Posted")]
        Posted = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceDetailStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"PartiallyPaid")]
        PartiallyPaid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceFiltersInvoiceStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"PartiallyPaid")]
        PartiallyPaid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoicePaymentDetailsPaymentMethod
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Check")]
        Check = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"EFT")]
        EFT = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"BankDraft")]
        BankDraft = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"CreditCard")]
        CreditCard = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoicePaymentSummaryPaymentStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Voided")]
        Voided = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Scheduled")]
        Scheduled = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceSummaryPostStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"DoNotPost")]
        DoNotPost = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"NotYetPosted")]
        NotYetPosted = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Posted")]
        Posted = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceSummaryStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"PartiallyPaid")]
        PartiallyPaid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum InvoiceSummaryVendorStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum Invoice_status
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Paid")]
        Paid = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"PartiallyPaid")]
        PartiallyPaid = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum Status
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorAddressSuffix
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Sr")]
        Sr = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Jr")]
        Jr = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"II")]
        II = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"III")]
        III = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"IV")]
        IV = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Esq")]
        Esq = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"CPA")]
        CPA = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"DDS")]
        DDS = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"DMin")]
        DMin = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"EdD")]
        EdD = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"MD")]
        MD = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"MEd")]
        MEd = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"OOD")]
        OOD = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"PhD")]
        PhD = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"RN")]
        RN = 14,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorAddressTitle
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Mr")]
        Mr = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Mrs")]
        Mrs = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Ms")]
        Ms = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Brother")]
        Brother = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Captain")]
        Captain = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Chief")]
        Chief = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Dr")]
        Dr = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Drs")]
        Drs = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"Governor")]
        Governor = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"Master")]
        Master = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"Miss")]
        Miss = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"Pastor")]
        Pastor = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"Prof")]
        Prof = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"Rabbi")]
        Rabbi = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"Rev")]
        Rev = 14,
        [System.Runtime.Serialization.EnumMember(Value = @"TheHonorable")]
        TheHonorable = 15,
        [System.Runtime.Serialization.EnumMember(Value = @"Major")]
        Major = 16,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorDetailVendorStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorDetailVendorType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Organization")]
        Organization = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Individual")]
        Individual = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorFiltersStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorNoteActionNoteType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Note")]
        Note = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Action")]
        Action = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorPaymentDefaultPaymentMethod
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Check")]
        Check = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"EFT")]
        EFT = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"BankDraft")]
        BankDraft = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"CreditCard")]
        CreditCard = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorPaymentDefaultPaymentOption
    {
        [System.Runtime.Serialization.EnumMember(Value = @"OnePerInvoice")]
        OnePerInvoice = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"OneForAll")]
        OneForAll = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorPaymentDefaultPaymentTerms
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Net15")]
        Net15 = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Net30")]
        Net30 = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Net10")]
        Net10 = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Net30_1_5_10")]
        Net30_1_5_10 = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"DueOnReceipt")]
        DueOnReceipt = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorSummaryPaymentMethod
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Check")]
        Check = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"EFT")]
        EFT = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"BankDraft")]
        BankDraft = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"CreditCard")]
        CreditCard = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum VendorSummaryVendorStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"OnHold")]
        OnHold = 2,
    }
}

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum AddressContactMethodContactType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Business")]
        Business = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Cell")]
        Cell = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Emergency")]
        Emergency = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Fax")]
        Fax = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Home")]
        Home = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Pager")]
        Pager = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"WebAddress")]
        WebAddress = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Main")]
        Main = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"Work")]
        Work = 8,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetAccountDetailBudgetCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Revenues")]
        Revenues = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Expenses")]
        Expenses = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Gains")]
        Gains = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Losses")]
        Losses = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Gifts")]
        Gifts = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Transfers")]
        Transfers = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Adjustments")]
        Adjustments = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 7,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetGrantDetailBudgetCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Revenues")]
        Revenues = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Expenses")]
        Expenses = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Gains")]
        Gains = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Losses")]
        Losses = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Gifts")]
        Gifts = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Transfers")]
        Transfers = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Adjustments")]
        Adjustments = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 7,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetProjectDetailBudgetCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Revenues")]
        Revenues = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Expenses")]
        Expenses = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Gains")]
        Gains = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Losses")]
        Losses = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Gifts")]
        Gifts = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Transfers")]
        Transfers = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Adjustments")]
        Adjustments = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 7,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetScenarioDetailCategory
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Revenues")]
        Revenues = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Expenses")]
        Expenses = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Gains")]
        Gains = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Losses")]
        Losses = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Gifts")]
        Gifts = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Transfers")]
        Transfers = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Adjustments")]
        Adjustments = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 7,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetScenarioViewBudgetType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"FiscalYear")]
        FiscalYear = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"PeriodRange")]
        PeriodRange = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetScenarioViewLocked
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Locked")]
        Locked = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Unlocked")]
        Unlocked = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum BudgetScenarioViewStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Active")]
        Active = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Inactive")]
        Inactive = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum ContactAddressSuffix
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Sr")]
        Sr = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Jr")]
        Jr = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"II")]
        II = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"III")]
        III = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"IV")]
        IV = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Esq")]
        Esq = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"CPA")]
        CPA = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"DDS")]
        DDS = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"DMin")]
        DMin = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"EdD")]
        EdD = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"MD")]
        MD = 10,
        [System.Runtime.Serialization.EnumMember(Value = @"MEd")]
        MEd = 11,
        [System.Runtime.Serialization.EnumMember(Value = @"OOD")]
        OOD = 12,
        [System.Runtime.Serialization.EnumMember(Value = @"PhD")]
        PhD = 13,
        [System.Runtime.Serialization.EnumMember(Value = @"RN")]
        RN = 14,
    }
}

#pragma warning restore 1591
#pragma warning restore 8618
