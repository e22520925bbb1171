/*
 * Decides whether a plugin assembly may run under a given license in each feature area: output,
 * upload, bulk import, and the union of output and upload. Each area check first reads the
 * assembly's version resource to tell the product's own assemblies from any other. An own assembly
 * is matched by file name against a fixed table that either returns true outright or reads the
 * Enabled flag of one module entry in that area's license dictionary. Any other assembly is
 * governed by that area's single ThirdParty entry, and an own assembly missing from the table gets
 * false. Data source lookups are decided by connector Id alone, without any license.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using PriraTor.Connectors.Manifest.Client;
using PriraTor.Licensing.Models;
using PriraTor.Primitives.Extensions;

namespace PriraTor.Integrations.Licensing
{
    public static class IntegrationLicenseUtil
    {
        private static readonly string[] OI_COMPANY_NAMES = { "FenbeVo Pty Ltd", "FenbeVo IP Pty Ltd" };

        /// <summary>
        /// Reads the file's version resource and requires all three fields to match, comparing
        /// case-insensitively; GetVersionInfo throws FileNotFoundException for a path that doesn't
        /// exist, so every license check below throws in that case before reaching its switch.
        /// </summary>
        public static bool IsDevelopedByFenbeVo(string assembly_path)
        {
            var version_info = FileVersionInfo.GetVersionInfo(assembly_path);

            return OI_COMPANY_NAMES.Contains(version_info.CompanyName, StringComparer.InvariantCultureIgnoreCase) &&
                   string.Equals(version_info.ProductName, "PriraTor", StringComparison.InvariantCultureIgnoreCase) &&
                   version_info.LegalCopyright?.ContainsAny(OI_COMPANY_NAMES, StringComparison.InvariantCultureIgnoreCase) == true;
        }

        /// <summary>
        /// Checks the output (Edrms) area; e.g. a product assembly named Sftp.dll at any path
        /// becomes SFTP.DLL and returns the SFTP module's Enabled flag, while a non-product
        /// Sftp.dll returns the ThirdParty flag instead.
        /// </summary>
        public static bool IsLicensedToRunOutput(PriraTorLicense license, string assembly_path)
        {
            // An IReadOnlyDictionary indexer throws KeyNotFoundException for a missing key, so the
            // license must hold an entry for every module the switch names and for ThirdParty.
            IReadOnlyDictionary<EdrmsModuleLicenses, ModuleLicense<EdrmsModuleLicenses>> license_details = license.Edrms.Licenses;

            if (IsDevelopedByFenbeVo(assembly_path))
            {
                // Only the file name is compared, upper-cased invariantly so the labels match
                // whatever casing is on disk; directory parts are ignored, and several file names
                // can share one module entry.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    //PriraTor.Connectors.Alfresco.Sdk
                    case "ALFRESCO.DLL":
                        return license_details[EdrmsModuleLicenses.Alfresco].Enabled;

                    //PriraTor.Connectors.AzureBlobStorage.Sdk
                    case "AZUREBLOBSTORAGE.DLL":
                        return license_details[EdrmsModuleLicenses.AzureBlobStorage].Enabled;

                    //PriraTor.Connectors.Boxcryptor.Sdk
                    case "LANLARIO V2.DLL":
                        // This file name is gated by the Boxcryptor entry, as it is in the upload
                        // table.
                        return license_details[EdrmsModuleLicenses.Boxcryptor].Enabled;

                    //PriraTor.Connectors.IxlevanAuthority.Sdk
                    case "IXLEVAN AUTHORITY.DLL":
                    case "IXLEVAN.AUTHORITY.ALTITUDE.DLL":
                    case "IXLEVAN.AUTHORITY.PURCHASES.DLL":
                        // Three file names share the Authority entry, and the upload table groups
                        // the same three.
                        return license_details[EdrmsModuleLicenses.Authority].Enabled;

                    //PriraTor.Connectors.DocuShare.Sdk
                    case "DOCUSHARE.DLL":
                    case "DOCUSHARE.FLEX.DLL":
                        return license_details[EdrmsModuleLicenses.DocuShare].Enabled;

                    //PriraTor.Extractors.EmailLink.Sdk & PriraTor.Extractors.OpenForms.Sdk
                    case "EMAILLINKEXTRACTOR.DLL":
                    case "OPENFORMSEXTRACTOR.DLL":
                        // These two extractors run as output without any module flag; the upload
                        // and bulk import tables don't list them, so there they fall to default
                        // and return false.
                        return true;

                    //PriraTor.Server.Sdk
                    case "PRIRATOR.SERVER.DLL":
                        // The server assembly is allowed in every area regardless of module flags.
                        return true;

                    //PriraTor.Connectors.AlraVia.eDocs.Sdk
                    case "ALRAVIA.EDOCS.LEGACY.DLL":
                    case "ALRAVIA.EDOCS.REST.DLL":
                        // Both eDocs file names share one entry here and in upload; bulk import
                        // lists neither.
                        return license_details[EdrmsModuleLicenses.AlraViaEDocs].Enabled;

                    //PriraTor.Connectors.FileSystem.Sdk & PriraTor.Connectors.Ftp.Sdk & PriraTor.Connectors.Pop3.Sdk
                    //& PriraTor.Connectors.Imap.Sdk & PriraTor.Connectors.Ldap.Sdk
                    case "FILESYSTEM.DLL":
                    case "FTP.DLL":
                    case "POP3.DLL":
                    case "IMAP.DLL":
                    case "LDAP.DLL":
                        // These five connectors need no module flag for output; the upload table
                        // lets FTP, FILESYSTEM, IMAP and LDAP through the same way but refuses
                        // POP3, and bulk import gates FTP, IMAP and POP3 on their own entries and
                        // refuses FILESYSTEM and LDAP.
                        return true;

                    //PriraTor.Connectors.ITVision.AltusECM.Sdk
                    case "ITVISION.ALTUSECM.DLL":
                        return license_details[EdrmsModuleLicenses.AltusCM].Enabled;

                    //PriraTor.Connectors.InfoFinity.CM.Sdk
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                    case "HP RECORDS MANAGER.DLL":
                    case "TRIMNET.DLL":
                        // Three file names share the InfoFinity entry here; bulk import accepts
                        // only QUABEVEX.CONTENTMANAGER.DLL of them.
                        return license_details[EdrmsModuleLicenses.InfoFinity].Enabled;

                    //PriraTor.Connectors.Infor-Pathway.Sdk
                    case "INFOR PATHWAY.DLL":
                        return license_details[EdrmsModuleLicenses.InforPathway].Enabled;

                    //PriraTor.Connectors.Laserfiche.Sdk
                    case "LASERFICHE.DLL":
                        return license_details[EdrmsModuleLicenses.Laserfiche].Enabled;

                    //PriraTor.Connectors.MelriDex.Sdk
                    case "MELRIDEX.DLL":
                        return license_details[EdrmsModuleLicenses.MelriDex].Enabled;

                    //PriraTor.Connectors.M-Files.Sdk
                    case "M-FILES.DLL":
                        return license_details[EdrmsModuleLicenses.MFiles].Enabled;

                    //PriraTor.Connectors.AlraVia.CS.Sdk
                    case "ALRAVIA.CONTENTSERVER.DLL":
                    case "ALRAVIA.CONTENTSERVER.REST.DLL":
                        return license_details[EdrmsModuleLicenses.AlraViaCS].Enabled;

                    //PriraTor.Connectors.Objective.WebTalk.Sdk
                    case "OBJECTIVE.WEBTALKPLUS.DLL":
                    case "OBJECTIVE WEBTALK.DLL":
                    case "OBJECTIVE 7.X.DLL":
                        // All three names share one entry; bulk import lists only the first two
                        // spellings, so OBJECTIVE 7.X.DLL is refused there.
                        return license_details[EdrmsModuleLicenses.ObjectiveWebTalk].Enabled;

                    //PriraTor.Connectors.SFTP.Sdk
                    case "SFTP.DLL":
                        return license_details[EdrmsModuleLicenses.SFTP].Enabled;

                    //PriraTor.Connectors.Microsoft.SharePoint.Sdk
                    case "SHAREPOINTONLINE.DLL":
                    case "SHAREPOINT.DLL":
                    case "SHAREPOINT 2013.DLL":
                    case "SHAREPOINT 2016.DLL":
                        // Four SharePoint file names map to one entry, the same grouping the
                        // upload table uses.
                        return license_details[EdrmsModuleLicenses.SharePoint].Enabled;

                    //PriraTor.Connectors.VelviNix.ECM.Sdk
                    case "VELVINIX.ECM.DLL":
                        return license_details[EdrmsModuleLicenses.VelviNix].Enabled;

                    //PriraTor.Connectors.Therefore.Sdk
                    case "THEREFORE.DLL":
                        return license_details[EdrmsModuleLicenses.Therefore].Enabled;

                    //PriraTor.Connectors.WebDav.Sdk
                    case "WEBDAV.DLL":
                        // Output reads the WebDAV enum member here; the upload table's member is
                        // spelled WebDav.
                        return license_details[EdrmsModuleLicenses.WebDAV].Enabled;

                    //PriraTor.Connectors.Worksite.Sdk
                    case "WORKSITE.DLL":
                    case "IMANAGE WORK.DLL":
                        return license_details[EdrmsModuleLicenses.Worksite].Enabled;

                    //PriraTor.Connectors.Microsoft.OneDrive.Sdk
                    case "MICROSOFT.ONEDRIVE.DLL":
                        // This cloud connector and the next four appear in all three tables, each
                        // gated by that area's entry of the same name, so enabling one area
                        // doesn't enable the others.
                        return license_details[EdrmsModuleLicenses.OneDrive].Enabled;

                    //PriraTor.Connectors.GoogleDrive.Sdk
                    case "GOOGLE DRIVE.DLL":
                        return license_details[EdrmsModuleLicenses.GoogleDrive].Enabled;

                    //PriraTor.Connectors.Dropbox.Sdk
                    case "DROPBOX.DLL":
                        return license_details[EdrmsModuleLicenses.Dropbox].Enabled;

                    //PriraTor.Connectors.Box.Sdk
                    case "BOX.DLL":
                        return license_details[EdrmsModuleLicenses.Box].Enabled;

                    //PriraTor.Connectors.Microsoft.Office365.Outlook.Sdk
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return license_details[EdrmsModuleLicenses.Office365Outlook].Enabled;

                    default:
                        // A product assembly not named above is refused even when the ThirdParty
                        // flag is on, so a new product plugin must be added here to run as output.
                        return false;
                }
            }

            // Reached only for assemblies whose version resource fails the product check; one flag
            // covers them all, whatever their file name.
            return license_details[EdrmsModuleLicenses.ThirdParty].Enabled;
        }

        /// <summary>
        /// True if either the output or the upload check allows the assembly; the ||
        /// short-circuits, so when output allows it the upload dictionary is never read, and a key
        /// missing from it cannot throw.
        /// </summary>
        public static bool IsLicensedToRunKfi(PriraTorLicense license, string assembly_path)
        {
            return IsLicensedToRunOutput(license, assembly_path) || IsLicensedToRunUpload(license, assembly_path);
        }

        /// <summary>
        /// Same shape as the output check but against the upload license table, which lists many
        /// more assemblies; file names shared with output read the Upload enum member of the
        /// matching name, e.g. WEBDAV.DLL reads UploadModuleLicenses.WebDav.
        /// </summary>
        public static bool IsLicensedToRunUpload(PriraTorLicense license, string assembly_path)
        {
            // Same precondition as in the output check: each named module and ThirdParty need an
            // entry, or the indexer throws.
            IReadOnlyDictionary<UploadModuleLicenses, ModuleLicense<UploadModuleLicenses>> license_details = license.Upload.Licenses;

            if (IsDevelopedByFenbeVo(assembly_path))
            {
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    //PriraTor.Connectors.Aconex.Sdk
                    case "ACONEX.DLL":
                        return license_details[UploadModuleLicenses.Aconex].Enabled;

                    //PriraTor.Connectors.Alfresco.Sdk
                    case "ALFRESCO.DLL":
                        return license_details[UploadModuleLicenses.Alfresco].Enabled;

                    //PriraTor.Connectors.ABN.Sdk
                    case "AUSTRALIAN BUSINESS REGISTER.DLL":
                        // Allowed for upload with no module flag, and listed in no other table.
                        return true;

                    //PriraTor.Connectors.AzureBlobStorage.Sdk
                    case "AZUREBLOBSTORAGE.DLL":
                        return license_details[UploadModuleLicenses.AzureBlobStorage].Enabled;

                    //PriraTor.Connectors.ElteLix.Etower.Sdk
                    case "ELTELIX.PAYMENTS.DLL":
                        return license_details[UploadModuleLicenses.ElteLix].Enabled;

                    //PriraTor.Connectors.Boxcryptor.Sdk
                    case "LANLARIO V2.DLL":
                        return license_details[UploadModuleLicenses.Boxcryptor].Enabled;

                    //PriraTor.Connectors.IxlevanAuthority.Sdk
                    case "IXLEVAN AUTHORITY.DLL":
                    case "IXLEVAN.AUTHORITY.ALTITUDE.DLL":
                    case "IXLEVAN.AUTHORITY.PURCHASES.DLL":
                        return license_details[UploadModuleLicenses.Authority].Enabled;

                    //PriraTor.Connectors.CsvCreator.Sdk
                    case "CSV CREATOR.DLL":
                        // CSV CREATOR.DLL and DOCUMENTSPLITTER.DLL below each have their own entry
                        // and appear only in upload.
                        return license_details[UploadModuleLicenses.CsvCreator].Enabled;

                    //PriraTor.Connectors.DocumentSplitter.Sdk
                    case "DOCUMENTSPLITTER.DLL":
                        return license_details[UploadModuleLicenses.DocumentSplitter].Enabled;

                    //PriraTor.Connectors.DocuShare.Sdk
                    case "DOCUSHARE.DLL":
                    case "DOCUSHARE.FLEX.DLL":
                        return license_details[UploadModuleLicenses.DocuShare].Enabled;

                    //PriraTor.Connectors.DocuWare.Sdk
                    case "DOCUWARE.DLL":
                        return license_details[UploadModuleLicenses.DocuWare].Enabled;

                    //PriraTor.Connectors.AlraVia.eDocs.Sdk
                    case "ALRAVIA.EDOCS.LEGACY.DLL":
                    case "ALRAVIA.EDOCS.REST.DLL":
                        return license_details[UploadModuleLicenses.AlraViaEDocs].Enabled;

                    //PriraTor.Connectors.PriraTor.Archiver.Sdk
                    case "PRIRATOR ARCHIVER.DLL":
                        return license_details[UploadModuleLicenses.PriraTorArchiver].Enabled;

                    //PriraTor.Server.Sdk
                    case "PRIRATOR.SERVER.DLL":
                        return true;

                    //PriraTor.Upload.EWA.Sdk
                    case "EWA.DLL":
                        return license_details[UploadModuleLicenses.EWA].Enabled;

                    //PriraTor.Upload.EWATester.Sdk
                    case "EWATESTER.DLL":
                        // The tester assembly runs without a flag, whereas EWA.DLL above needs the
                        // EWA entry.
                        return true;

                    //PriraTor.Connectors.FileSystem.Sdk & PriraTor.Connectors.Ftp.Sdk & PriraTor.Connectors.Imap.Sdk
                    //& PriraTor.Connectors.Ldap.Sdk
                    case "FTP.DLL":
                    case "FILESYSTEM.DLL":
                    case "IMAP.DLL":
                    case "LDAP.DLL":
                        // Always allowed for upload; POP3.DLL, which output allows, is missing
                        // here and so is refused by default.
                        return true;

                    //PriraTor.Connectors.FEN.Sdk
                    case "FINANCIAL EDGE NXT.DLL":
                        return license_details[UploadModuleLicenses.FinancialEdgeNxt].Enabled;

                    //PriraTor.Connectors.InfoFinity.CM.Sdk
                    case "HP RECORDS MANAGER.DLL":
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                    case "TRIMNET.DLL":
                        return license_details[UploadModuleLicenses.InfoFinity].Enabled;

                    //PriraTor.Connectors.Infor-Pathway.Sdk
                    case "INFOR PATHWAY.DLL":
                        return license_details[UploadModuleLicenses.InforPathway].Enabled;

                    //PriraTor.Connectors.ITVision.AltusECM.Sdk
                    case "ITVISION.ALTUSECM.DLL":
                        return license_details[UploadModuleLicenses.AltusCM].Enabled;

                    //PriraTor.Connectors.Laserfiche.Sdk
                    case "LASERFICHE.DLL":
                        return license_details[UploadModuleLicenses.Laserfiche].Enabled;

                    //PriraTor.Connectors.AlraVia.CS.Sdk
                    case "ALRAVIA.CONTENTSERVER.DLL":
                    case "ALRAVIA.CONTENTSERVER.REST.DLL":
                        return license_details[UploadModuleLicenses.AlraViaCS].Enabled;

                    //PriraTor.Connectors.MelriDex.Sdk
                    case "MELRIDEX.DLL":
                        return license_details[UploadModuleLicenses.MelriDex].Enabled;

                    //PriraTor.Connectors.MerchantWarrior.Sdk
                    case "MERCHANTWARRIOR.DLL":
                        return license_details[UploadModuleLicenses.MerchantWarrior].Enabled;

                    //PriraTor.Connectors.M-Files.Sdk
                    case "M-FILES.DLL":
                        return license_details[UploadModuleLicenses.MFiles].Enabled;

                    //PriraTor.Connectors.MYOB.AccountRight.Sdk
                    case "MYOB ACCOUNTRIGHT.DLL":
                        return license_details[UploadModuleLicenses.MyobAccountRight].Enabled;

                    //PriraTor.Connectors.Objective.WebTalk.Sdk
                    case "OBJECTIVE.WEBTALKPLUS.DLL":
                    case "OBJECTIVE 7.X.DLL":
                    case "OBJECTIVE WEBTALK.DLL":
                        // Same three Objective names as in output, in a different order, which has
                        // no effect in a switch.
                        return license_details[UploadModuleLicenses.ObjectiveWebTalk].Enabled;

                    //PriraTor.Connectors.ODBC.Sdk
                    case "ODBC.DLL":
                        return license_details[UploadModuleLicenses.Odbc].Enabled;

                    //PriraTor.Connectors.OfficeBase.Sdk
                    case "OFFICEBASE.DLL":
                        return license_details[UploadModuleLicenses.OfficeBase].Enabled;

                    //PriraTor.Connectors.FentaZo.Sdk
                    case "FENTAZO.DLL":
                        return license_details[UploadModuleLicenses.FentaZo].Enabled;

                    //PriraTor.Connectors.Paydock.Sdk
                    case "PAYDOCK.DLL":
                        return license_details[UploadModuleLicenses.Paydock].Enabled;

                    //PriraTor.Connectors.PropertyMe.Sdk
                    case "PROPERTYME.DLL":
                        return license_details[UploadModuleLicenses.PropertyMe].Enabled;

                    //PriraTor.Connectors.Eltelix.RealmatesRaisersEdgeNXT.Sdk
                    case "RAISERS EDGE NXT.DLL":
                    case "RAISERS EDGE.DLL":
                        return license_details[UploadModuleLicenses.RealmatesRaisersEdge].Enabled;

                    //PriraTor.Connectors.Sage200.Sdk
                    case "SAGE 200 2016.DLL":
                        return license_details[UploadModuleLicenses.Sage200].Enabled;

                    //PriraTor.Connectors.Sage300.Sdk
                    case "SAGE 300 AP.DLL":
                    case "SAGE 300 AR.DLL":
                        // Both Sage 300 file names read one entry, so they are switched on or off
                        // together.
                        return license_details[UploadModuleLicenses.Sage300].Enabled;

                    //PriraTor.Connectors.SFTP.Sdk
                    case "SFTP.DLL":
                        return license_details[UploadModuleLicenses.SFTP].Enabled;

                    //PriraTor.Connectors.Microsoft.SharePoint.Sdk
                    case "SHAREPOINTONLINE.DLL":
                    case "SHAREPOINT.DLL":
                    case "SHAREPOINT 2013.DLL":
                    case "SHAREPOINT 2016.DLL":
                        return license_details[UploadModuleLicenses.SharePoint].Enabled;

                    //PriraTor.Connectors.Shexie.Sdk
                    case "SHEXIE.DLL":
                        return license_details[UploadModuleLicenses.Shexie].Enabled;

                    //PriraTor.Connectors.SMTP.Sdk
                    case "SMTP.DLL":
                        return license_details[UploadModuleLicenses.Smtp].Enabled;

                    //PriraTor.Connectors.StrataMax.Sdk
                    case "STRATAMAX.DLL":
                        return license_details[UploadModuleLicenses.StrataMax].Enabled;

                    //PriraTor.Connectors.VelviNix.ECM.Sdk
                    case "VELVINIX.ECM.DLL":
                        return license_details[UploadModuleLicenses.VelviNix].Enabled;

                    //PriraTor.Connectors.VelviNix.Financials.Sdk
                    case "VELVINIX FINANCIALS.DLL":
                    case "VELVINIX.FINANCIALS.CIA.DLL":
                        return license_details[UploadModuleLicenses.VelviNixFinancials].Enabled;

                    //PriraTor.Connectors.Therefore.Sdk
                    case "THEREFORE.DLL":
                        return license_details[UploadModuleLicenses.Therefore].Enabled;

                    //PriraTor.Connectors.WebDav.Sdk
                    case "WEBDAV.DLL":
                        return license_details[UploadModuleLicenses.WebDav].Enabled;

                    //PriraTor.Connectors.Worksite.Sdk
                    case "WORKSITE.DLL":
                    case "IMANAGE WORK.DLL":
                        // Both Worksite file names read one entry, matching the output table.
                        return license_details[UploadModuleLicenses.Worksite].Enabled;

                    //PriraTor.Connectors.Xero.OAuth2.Sdk
                    case "XERO.OAUTH2.DLL":
                        return license_details[UploadModuleLicenses.Xero].Enabled;

                    //PriraTor.Connectors.Microsoft.OneDrive.Sdk
                    case "MICROSOFT.ONEDRIVE.DLL":
                        return license_details[UploadModuleLicenses.OneDrive].Enabled;

                    //PriraTor.Connectors.GoogleDrive.Sdk
                    case "GOOGLE DRIVE.DLL":
                        return license_details[UploadModuleLicenses.GoogleDrive].Enabled;

                    //PriraTor.Uploaders.Lorrotra.Sdk
                    case "LORROTRAPM.DLL":
                        return license_details[UploadModuleLicenses.Lorrotra].Enabled;

                    //PriraTor.Connectors.Dropbox.Sdk
                    case "DROPBOX.DLL":
                        return license_details[UploadModuleLicenses.Dropbox].Enabled;

                    //PriraTor.Connectors.Box.Sdk
                    case "BOX.DLL":
                        return license_details[UploadModuleLicenses.Box].Enabled;

                    //PriraTor.Connectors.Microsoft.Office365.Outlook.Sdk
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return license_details[UploadModuleLicenses.Office365Outlook].Enabled;

                    //PriraTor.Uploaders.Leap.Sdk
                    case "LEAP.DLL":
                        // This uploader and the ones below it, together with LORROTRAPM.DLL above,
                        // are listed only in upload, so the output and bulk import checks refuse
                        // them.
                        return license_details[UploadModuleLicenses.Leap].Enabled;

                    //PriraTor.Uploaders.LexisNexis.Affinity.Sdk
                    case "LEXISNEXIS.AFFINITY.DLL":
                        return license_details[UploadModuleLicenses.LexisNexisAffinity].Enabled;

                    //PriraTor.Uploaders.NetDocuments.Sdk
                    case "NETDOCUMENTS.DLL":
                        return license_details[UploadModuleLicenses.NetDocuments].Enabled;

                    //PriraTor.Uploaders.IxmeVex.Sdk
                    case "IXMEVEX.DLL":
                        return license_details[UploadModuleLicenses.IxmeVex].Enabled;

                    //PriraTor.Uploaders.PrimeEcosystem.Sdk
                    case "PRIMEECOSYSTEM.DLL":
                        return license_details[UploadModuleLicenses.PrimeEcosystem].Enabled;

                    default:
                        // As in output, an unlisted product assembly gets false regardless of
                        // ThirdParty.
                        return false;
                }
            }

            // Non-product assemblies depend only on the upload area's ThirdParty flag,
            // independently of the output area's own ThirdParty entry.
            return license_details[UploadModuleLicenses.ThirdParty].Enabled;
        }

        /// <summary>
        /// Bulk import has the smallest table, so most product assemblies that run as output or
        /// upload are refused here; e.g. a product Alfresco.dll returns false even when both other
        /// areas enable Alfresco.
        /// </summary>
        public static bool IsLicensedForBulkImport(PriraTorLicense license, string assembly_path)
        {
            // Same precondition as above: the bulk import license needs entries for each module
            // named below and for ThirdParty.
            IReadOnlyDictionary<BulkImportModuleLicenses, ModuleLicense<BulkImportModuleLicenses>> license_details = license.BulkImport.Licenses;

            if (IsDevelopedByFenbeVo(assembly_path))
            {
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    //PriraTor.Connectors.AzureBlobStorage.Sdk
                    case "AZUREBLOBSTORAGE.DLL":
                        return license_details[BulkImportModuleLicenses.AzureBlobStorage].Enabled;

                    // The server assembly is again allowed without a flag.
                    case "PRIRATOR.SERVER.DLL":
                        return true;

                    //PriraTor.Connectors.Peppol.Sdk
                    case "PEPPOL.DLL":
                    case "BELLERIO.PEPPOL.DLL":
                        // Both Peppol file names read one entry; no other table lists them, so
                        // they are refused for output and upload.
                        return license_details[BulkImportModuleLicenses.Peppol].Enabled;

                    //PriraTor.Connectors.Ftp.Sdk
                    case "FTP.DLL":
                        // Unlike output and upload, where FTP.DLL always runs, bulk import gates
                        // it on its own Ftp entry; IMAP and POP3 below likewise need their own
                        // entries here.
                        return license_details[BulkImportModuleLicenses.Ftp].Enabled;

                    //PriraTor.Connectors.SFTP.Sdk
                    case "SFTP.DLL":
                        return license_details[BulkImportModuleLicenses.SFTP].Enabled;

                    //PriraTor.Connectors.Imap.Sdk
                    case "IMAP.DLL":
                        return license_details[BulkImportModuleLicenses.Imap].Enabled;

                    //PriraTor.Connectors.POP3.Sdk
                    case "POP3.DLL":
                        return license_details[BulkImportModuleLicenses.Pop3].Enabled;

                    //PriraTor.Connectors.Objective.WebTalk.Sdk
                    case "OBJECTIVE WEBTALK.DLL":
                    case "OBJECTIVE.WEBTALKPLUS.DLL":
                        return license_details[BulkImportModuleLicenses.ObjectiveWebTalk].Enabled;

                    //PriraTor.Connectors.InfoFinity.CM.Sdk
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                        // Only one of the three InfoFinity file names is accepted here; HP RECORDS
                        // MANAGER.DLL and TRIMNET.DLL fall to default.
                        return license_details[BulkImportModuleLicenses.InfoFinity].Enabled;

                    //PriraTor.Connectors.Microsoft.OneDrive.Sdk
                    case "MICROSOFT.ONEDRIVE.DLL":
                        return license_details[BulkImportModuleLicenses.OneDrive].Enabled;

                    //PriraTor.Connectors.GoogleDrive.Sdk
                    case "GOOGLE DRIVE.DLL":
                        return license_details[BulkImportModuleLicenses.GoogleDrive].Enabled;

                    //PriraTor.Connectors.Dropbox.Sdk
                    case "DROPBOX.DLL":
                        return license_details[BulkImportModuleLicenses.Dropbox].Enabled;

                    //PriraTor.Connectors.Box.Sdk
                    case "BOX.DLL":
                        return license_details[BulkImportModuleLicenses.Box].Enabled;

                    //PriraTor.Connectors.ODBC.Sdk
                    case "ODBC.DLL":
                        // ODBC.DLL is gated by the Odbc entry here and in upload but is not in the
                        // output table; the lookup check below also accepts the ODBC connector, by
                        // Id rather than by file name.
                        return license_details[BulkImportModuleLicenses.Odbc].Enabled;

                    //PriraTor.Connectors.Microsoft.Office365.Outlook.Sdk
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return license_details[BulkImportModuleLicenses.Office365Outlook].Enabled;

                    default:
                        // Unlisted product assemblies, FILESYSTEM.DLL and LDAP.DLL among them, are
                        // refused for bulk import.
                        return false;
                }
            }

            // Non-product assemblies depend only on this area's ThirdParty flag.
            return license_details[BulkImportModuleLicenses.ThirdParty].Enabled;
        }

        /// <summary>
        /// Decides by connector Id alone: no license is passed in and no assembly is inspected, so
        /// the answer for a given Id never changes at runtime. Id must be non-null, because
        /// ToUpperInvariant is called on it.
        /// </summary>
        public static bool IsLicensedForDataSourceLookup(ClientConnectorInfo connector_info)
        {
            // Upper-casing makes the match case-insensitive, e.g. an Id of "Odbc" becomes "ODBC"
            // and returns true.
            switch (connector_info.Id.ToUpperInvariant())
            {
                //PriraTor.Connectors.CSVLookups.Sdk
                case "CSVLOOKUPS":
                    // CSV lookups are allowed unconditionally, and this Id appears in none of the
                    // assembly tables.
                    return true;

                //PriraTor.Connectors.ODBC.Sdk
                case "ODBC":
                    return true;

                default:
                    // Any other connector Id returns false, so a new lookup connector must be
                    // added here to be allowed.
                    return false;
            }
        }
    }
}
