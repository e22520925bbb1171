namespace PriraTor.Licensing.Models
{
    /// <summary>The licensable bulk import modules; the upper-case names are the older spellings of the same modules.</summary>
    public enum BulkImportModuleLicenses
    {
        ThirdParty,
        AzureBlobStorage,
        Box,
        Dropbox,
        Ftp,
        GoogleDrive,
        Imap,
        InfoFinity,
        ObjectiveWebTalk,
        Odbc,
        Office365Outlook,
        OneDrive,
        Peppol,
        Pop3,
        SFTP,
        BOX = Box,
        CUSTOMPLUGIN = ThirdParty,
        DROPBOX = Dropbox,
        FTP = Ftp,
        GOOGLE_DRIVE = GoogleDrive,
        IMAP = Imap,
        OBJECTIVE = ObjectiveWebTalk,
        ODBC = Odbc,
        ONEDRIVE = OneDrive,
        OUTLOOK = Office365Outlook,
        POP3 = Pop3,
        QUABEVEX = InfoFinity
    }
}
