namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger {
    /// <summary>
    /// Defines the possible values for the title of the contact
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum ContactAddressTitle {
        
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
    
    /// <summary>
    /// Defines the possible values for type of contact method
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateAddressContactMethodContactType {
        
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
    
    /// <summary>
    /// Defines the possible values for the suffix of the contact
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateContactAddressSuffix {
        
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
    
    /// <summary>
    /// Defines the possible values for the title of the contact
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateContactAddressTitle {
        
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
    public enum CreateJournalEntryBatchBatchStatus {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Open")]
        Open = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PendingApproval")]
        PendingApproval = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Posted")]
        Posted = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateJournalEntryEncumbrance {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Regular")]
        Regular = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Encumbrance")]
        Encumbrance = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateJournalEntryTypeCode {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateProjectAccountRestrictionsAllowOrRestrict {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Allow")]
        Allow = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Restrict")]
        Restrict = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CreateProjectAccountRestrictionsCriteria {
        
        [System.Runtime.Serialization.EnumMember(Value = @"All")]
        All = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Selected")]
        Selected = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Range")]
        Range = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Query")]
        Query = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum CustomFieldOptionsType {
        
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
    public enum CustomFieldType {
        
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
    public enum FiscalYearStatus {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Open")]
        Open = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PreClosed")]
        PreClosed = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Closed")]
        Closed = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Purged")]
        Purged = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Optimized")]
        Optimized = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum JournalEntryBatchBatchStatus {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Open")]
        Open = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"PendingApproval")]
        PendingApproval = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Approved")]
        Approved = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Posted")]
        Posted = 3,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Deleted")]
        Deleted = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum JournalEntryEncumbrance {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Regular")]
        Regular = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Encumbrance")]
        Encumbrance = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum JournalEntryTypeCode {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum ProjectAccountRestrictionsAllowOrRestrict {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Allow")]
        Allow = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Restrict")]
        Restrict = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum ProjectAccountRestrictionsCriteria {
        
        [System.Runtime.Serialization.EnumMember(Value = @"All")]
        All = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Selected")]
        Selected = 1,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Range")]
        Range = 2,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Query")]
        Query = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum SearchTransactionDistributionsTypeCode {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum TransactionDistributionTypeCode {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "7.6.6221.22528")]
    public enum Type_code {
        
        [System.Runtime.Serialization.EnumMember(Value = @"Debit")]
        Debit = 0,
        
        [System.Runtime.Serialization.EnumMember(Value = @"Credit")]
        Credit = 1,
    }
}
