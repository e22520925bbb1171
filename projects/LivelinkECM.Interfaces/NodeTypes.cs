namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// Node sub-types, by the server's sub-type number. The connectors and the plugin name them in three
    /// styles, which are one set of values.
    /// </summary>
    public enum NodeTypes
    {
        Invalid = -1, UNKNOWN = Invalid,
        Generic = 0, FOLDER = Generic, kntFolder = Generic, typFolder = Generic,
        Alias = 1, ALIAS = Alias,
        WorkflowMap = 128, WORKFLOW_MAP = WorkflowMap, kntWorkflow = WorkflowMap,
        Category = 131, CATEGORY = Category, kntCategoryDefinition = Category,
        CategoryFolder = 132, CATEGORY_FOLDER = CategoryFolder, kntCategoryFolder = CategoryFolder,
        CompoundDocument = 136, COMPOUND_DOCUMENT = CompoundDocument, typAssemblyDocument = CompoundDocument,
        Document = 144, DOCUMENT = Document, kntDocument = Document, typFile_Nickname = Document,
        Project = 202, PROJECT_WORKSPACE = Project, kntProject = Project,
        TransactionBinder = 31066, TRANSACTION_WORKSPACE = TransactionBinder,
        kntRecordsManagementFile = 551,
        typAssemblyPart = 557
    }
}
