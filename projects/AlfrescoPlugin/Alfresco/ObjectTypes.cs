namespace AlfrescoPlugin.Alfresco
{
    /// <summary>
    /// Kind of repository object, from its CMIS base type (a folder of type F:st:sites is a Site).
    /// </summary>
    enum ObjectTypes
    {
        Site,
        Folder,
        Document,
        Unknown
    }
}
