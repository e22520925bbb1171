/*
 * Decides whether a plugin assembly may run under a given PriraTor license, for output, upload,
 * either of those two, or bulk import. Each check first reads the file's version resource to tell
 * vendor-built assemblies from third-party ones. Vendor-built files are then matched by
 * upper-cased file name against a fixed table that maps each name to one module flag in the
 * matching license section. Third-party files all fall back to a single catch-all flag. Only the
 * file name, not the directory, takes part in the match, and the methods share no state, so they
 * can be called in any order and each call reads the file's version data anew.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PriraTor.Licensing.Models;
using PriraTor.Primitives.Extensions;

namespace PriraTor.Integrations
{
    public static class IntegrationLicenseUtil
    {
        /// <summary>
        /// Accepted company names. The vendor test needs the CompanyName to equal one of these and
        /// the LegalCopyright text to be checked against them, both with an invariant,
        /// case-insensitive comparison.
        /// </summary>
        private static readonly string[] OI_COMPANY_NAMES = { "Example Vendor Pty Ltd", "Example Vendor IP Pty Ltd" };

        public static bool IsDevelopedByFenbeVo(string assembly_path)
        {
            // Reads the version resource embedded in the file at this path; the assembly is not
            // loaded or run to get it.
            var version_info = FileVersionInfo.GetVersionInfo(assembly_path);
            // This is a whole-string match against the list. An upper-cased copy of a listed name
            // passes, but a listed name followed by any extra text does not.
            var is_company = OI_COMPANY_NAMES.Contains(version_info.CompanyName, StringComparer.InvariantCultureIgnoreCase);
            // The ProductName must be exactly "PriraTor", ignoring case.
            var is_product = string.Equals(version_info.ProductName, "PriraTor", StringComparison.InvariantCultureIgnoreCase);
            var is_copyright = version_info.LegalCopyright.ContainsAny(OI_COMPANY_NAMES, StringComparison.InvariantCultureIgnoreCase);

            // All three must hold. Each flag is already computed above, so & gives the same result
            // as && here.
            return is_company & is_product & is_copyright;
        }

        /// <summary>
        /// Checks the Edrms license section. For a vendor-built file, 'C:\Plugins\SharePoint
        /// 2016.dll' becomes 'SHAREPOINT 2016.DLL' and returns the SHAREPOINT flag. A vendor-built
        /// file whose name is not listed falls out of the switch and returns false, and third-party
        /// files all get the OTHERS flag.
        /// </summary>
        public static bool IsLicensedToRunOutput(PriraTorLicense license, string assembly_path)
        {
            // The indexer lookups below rely on this collection holding an entry for every module
            // key they name.
            var edrms_license_dict = license.Edrms.Licenses;
            // This is tested before the file name is looked at. A third-party file that happens to
            // be named like a listed plugin, say SHAREPOINT.DLL, still gets the OTHERS flag rather
            // than SHAREPOINT.
            var oi_developed = IsDevelopedByFenbeVo(assembly_path);

            if (oi_developed)
            {
                // Renaming a vendor file changes which flag it is checked against, or leaves it
                // unlisted and so false. Renames that only change letter case have no effect,
                // because the name is upper-cased with the invariant culture.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    case "ALFRESCO.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.ALFRESCO].Enabled;
                    case "IXLEVAN AUTHORITY.DLL":
                    case "IXLEVAN.AUTHORITY.PURCHASES.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.AUTHORITY].Enabled;
                    case "DOCUSHARE.DLL":
                    case "DOCUSHARE.FLEX.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.DOCUSHARE].Enabled;
                    // The server assembly, like the FTP, POP3 and IMAP plugins further down, needs
                    // no module flag for output and passes whenever it is vendor-built.
                    case "PRIRATOR.SERVER.DLL":
                        return true;
                    case "ALRAVIA.EDOCS.LEGACY.DLL":
                    case "ALRAVIA.EDOCS.REST.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.ALRAVIAEDOCS].Enabled;
                    case "FTP.DLL":
                    case "POP3.DLL":
                    case "IMAP.DLL":
                        return true;
                    case "ITVISION.ALTUSECM.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.ALTUSE].Enabled;
                    case "HP RECORDS MANAGER.DLL":
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.QUABEVEX].Enabled;
                    case "INFOR PATHWAY.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.INFORPATHWAYSC].Enabled;
                    case "LASERFICHE.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.LASERFICHE].Enabled;
                    case "MELRIDEX.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.MELRIDEX].Enabled;
                    case "M-FILES.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.MFILES_DATAVAULT].Enabled;
                    case "ALRAVIA.CONTENTSERVER.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.ALRAVIACS].Enabled;
                    // Wintalk is the one output case gated by the main license's Edrms switch
                    // instead of a module entry. Objective 7.x and Webtalk share the OBJECTIVE
                    // module flag below.
                    case "OBJECTIVE WINTALK.DLL":
                        return license.Main.Edrms;
                    case "OBJECTIVE 7.X.DLL":
                    case "OBJECTIVE WEBTALK.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.OBJECTIVE].Enabled;
                    case "SFTP.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.SFTP].Enabled;
                    case "SHAREPOINT.DLL":
                    case "SHAREPOINT 2013.DLL":
                    case "SHAREPOINT 2016.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.SHAREPOINT].Enabled;
                    case "VELVINIX.ECM.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.VELVINIX].Enabled;
                    case "THEREFORE.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.THEREFORE_ONLINE].Enabled;
                    case "WEBDAV.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.WEB_DAV].Enabled;
                    case "WORKSITE.DLL":
                    case "IMANAGE WORK.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.IMANAGEWORK].Enabled;
                    case "MICROSOFT.ONEDRIVE.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.ONEDRIVE].Enabled;
                    case "GOOGLE DRIVE.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.GOOGLE_DRIVE].Enabled;
                    case "DROPBOX.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.DROPBOX].Enabled;
                    case "BOX.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.BOX].Enabled;
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return edrms_license_dict[EdrmsModuleLicenses.OUTLOOKCLOUD].Enabled;
                }
            }
            else
            {
                // The switch has only a default arm, so the file name plays no part here and every
                // third-party file gets the same answer.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    default:
                        return edrms_license_dict[EdrmsModuleLicenses.OTHERS].Enabled;
                }
            }
            // Reached only when a vendor-built file's name matches no case above.
            return false;
        }

        /// <summary>
        /// True when either the output check or the upload check passes. Because || stops after a
        /// passing output check, the upload check, with its second read of the version data, runs
        /// only when output fails. For example, a vendor-built POP3.DLL passes output
        /// unconditionally but has no upload case, so this still returns true through output.
        /// </summary>
        public static bool IsLicensedToRunKfi(PriraTorLicense license, string assembly_path)
        {
            return IsLicensedToRunOutput(license, assembly_path) || IsLicensedToRunUpload(license, assembly_path);
        }

        /// <summary>
        /// Same shape as the output check, but it reads the Upload section and covers more plugins.
        /// Some names appear in both tables with module keys of the same name, yet the two sections
        /// are looked up separately, so an enabled output flag does not make an upload check pass.
        /// </summary>
        public static bool IsLicensedToRunUpload(PriraTorLicense license, string assembly_path)
        {
            // As with the Edrms section, every key used below must be present in this collection.
            var upload_license_dict = license.Upload.Licenses;
            var oi_developed = IsDevelopedByFenbeVo(assembly_path);

            if (oi_developed)
            {
                // POP3.DLL has no case here, unlike the output table, so a vendor-built POP3
                // plugin returns false for upload.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    case "ACONEX.DLL":
                        return upload_license_dict[UploadModuleLicenses.ACONEX].Enabled;
                    case "ALFRESCO.DLL":
                        return upload_license_dict[UploadModuleLicenses.ALFRESCO].Enabled;
                    // Five names pass here without any upload flag when vendor-built: this one,
                    // the server assembly, EWA TESTER.DLL, FTP.DLL and IMAP.DLL.
                    case "AUSTRALIAN BUSINESS REGISTER.DLL":
                        return true;
                    case "IXLEVAN AUTHORITY.DLL":
                    case "IXLEVAN.AUTHORITY.PURCHASES.DLL":
                        return upload_license_dict[UploadModuleLicenses.AUTHORITY].Enabled;
                    case "CSV CREATOR.DLL":
                        return upload_license_dict[UploadModuleLicenses.CSVCREATOR].Enabled;
                    case "DOCUSHARE.DLL":
                    case "DOCUSHARE.FLEX.DLL":
                        return upload_license_dict[UploadModuleLicenses.DOCUSHARE].Enabled;
                    case "DOCUWARE.DLL":
                        return upload_license_dict[UploadModuleLicenses.DOCUWARE].Enabled;
                    case "ALRAVIA.EDOCS.LEGACY.DLL":
                    case "ALRAVIA.EDOCS.REST.DLL":
                        return upload_license_dict[UploadModuleLicenses.ALRAVIAEDOCS].Enabled;
                    case "PRIRATOR ARCHIVER.DLL":
                        return upload_license_dict[UploadModuleLicenses.PRIRATORARCHIVER].Enabled;
                    case "PRIRATOR.SERVER.DLL":
                        return true;
                    case "EWA.DLL":
                        return upload_license_dict[UploadModuleLicenses.EWA].Enabled;
                    case "EWA TESTER.DLL":
                        return true;
                    case "FTP.DLL":
                    case "IMAP.DLL":
                        return true;
                    case "FINANCIAL EDGE NXT.DLL":
                        return upload_license_dict[UploadModuleLicenses.FEDGE].Enabled;
                    case "HP RECORDS MANAGER.DLL":
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                        return upload_license_dict[UploadModuleLicenses.QUABEVEX].Enabled;
                    case "INFOR PATHWAY.DLL":
                        return upload_license_dict[UploadModuleLicenses.INFORPATHWAYSC].Enabled;
                    case "ITVISION.ALTUSECM.DLL":
                        return upload_license_dict[UploadModuleLicenses.ALTUSE].Enabled;
                    case "LASERFICHE.DLL":
                        return upload_license_dict[UploadModuleLicenses.LASERFICHE].Enabled;
                    case "ALRAVIA.CONTENTSERVER.DLL":
                        return upload_license_dict[UploadModuleLicenses.ALRAVIACS].Enabled;
                    case "MELRIDEX.DLL":
                        return upload_license_dict[UploadModuleLicenses.MELRIDEX].Enabled;
                    case "MERCHANTWARRIOR.DLL":
                        return upload_license_dict[UploadModuleLicenses.MERCHANTWARRIOR].Enabled;
                    case "M-FILES.DLL":
                        return upload_license_dict[UploadModuleLicenses.MFILES_DATAVAULT].Enabled;
                    case "MYOB ACCOUNTRIGHT.DLL":
                        return upload_license_dict[UploadModuleLicenses.MYOB_ACCOUNTRIGHT].Enabled;
                    case "OBJECTIVE 7.X.DLL":
                    case "OBJECTIVE WEBTALK.DLL":
                        return upload_license_dict[UploadModuleLicenses.OBJECTIVE].Enabled;
                    case "OFFICEBASE.DLL":
                        return upload_license_dict[UploadModuleLicenses.OFFICEBASE].Enabled;
                    case "FENTAZO.DLL":
                        return upload_license_dict[UploadModuleLicenses.FENTAZO].Enabled;
                    case "PAYDOCK.DLL":
                        return upload_license_dict[UploadModuleLicenses.PAYDOCK].Enabled;
                    case "RAISERS EDGE.DLL":
                    case "RAISERS EDGE NXT.DLL":
                        return upload_license_dict[UploadModuleLicenses.RAISERS_EDGE].Enabled;
                    case "LORROTRAPM.DLL":
                        return upload_license_dict[UploadModuleLicenses.LORROTRAPM].Enabled;
                    case "SAGE 200 2016.DLL":
                        return upload_license_dict[UploadModuleLicenses.SAGE200].Enabled;
                    case "SAGE 300 AP.DLL":
                    case "SAGE 300 AR.DLL":
                        return upload_license_dict[UploadModuleLicenses.SAGE300].Enabled;
                    case "SFTP.DLL":
                        return upload_license_dict[UploadModuleLicenses.SFTP].Enabled;
                    case "SHAREPOINT.DLL":
                    case "SHAREPOINT 2013.DLL":
                    case "SHAREPOINT 2016.DLL":
                        return upload_license_dict[UploadModuleLicenses.SHAREPOINT].Enabled;
                    case "SHEXIE.DLL":
                        return upload_license_dict[UploadModuleLicenses.SHEXIE].Enabled;
                    case "SMTP.DLL":
                        return upload_license_dict[UploadModuleLicenses.SMTP].Enabled;
                    case "VELVINIX.ECM.DLL":
                        return upload_license_dict[UploadModuleLicenses.VELVINIX].Enabled;
                    case "VELVINIX FINANCIALS.DLL":
                    case "VELVINIX.FINANCIALS.CIA.DLL":
                        return upload_license_dict[UploadModuleLicenses.VELVINIXCIA].Enabled;
                    case "THEREFORE.DLL":
                        return upload_license_dict[UploadModuleLicenses.THEREFORE_ONLINE].Enabled;
                    case "WEBDAV.DLL":
                        return upload_license_dict[UploadModuleLicenses.WEB_DAV].Enabled;
                    case "WORKSITE.DLL":
                    case "IMANAGE WORK.DLL":
                        return upload_license_dict[UploadModuleLicenses.IMANAGEWORK].Enabled;
                    case "XERO.DLL":
                    case "XERO.OAUTH2.DLL":
                        return upload_license_dict[UploadModuleLicenses.XERO].Enabled;
                    case "MICROSOFT.ONEDRIVE.DLL":
                        return upload_license_dict[UploadModuleLicenses.ONEDRIVE].Enabled;
                    case "GOOGLE DRIVE.DLL":
                        return upload_license_dict[UploadModuleLicenses.GOOGLE_DRIVE].Enabled;
                    case "DROPBOX.DLL":
                        return upload_license_dict[UploadModuleLicenses.DROPBOX].Enabled;
                    case "BOX.DLL":
                        return upload_license_dict[UploadModuleLicenses.BOX].Enabled;
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return upload_license_dict[UploadModuleLicenses.OUTLOOKCLOUD].Enabled;
                }
            }
            else
            {
                // Only a default arm again, so every third-party file, whatever its name, is
                // judged by the CUSTOMPLUGIN flag.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    default:
                        return upload_license_dict[UploadModuleLicenses.CUSTOMPLUGIN].Enabled;
                }
            }
            // Only a vendor-built file with an unlisted name arrives here.
            return false;
        }

        /// <summary>
        /// Reads the BulkImport section. Unlike the output and upload tables, FTP, SFTP, IMAP and
        /// POP3 each have their own bulk-import flag here, and only the server assembly passes
        /// without one. A vendor-built file outside this short list, such as SHAREPOINT.DLL,
        /// returns false, while third-party files use CUSTOMPLUGIN.
        /// </summary>
        public static bool IsLicensedForBulkImport(PriraTorLicense license, string assembly_path)
        {
            var bulkimport_license_dict = license.BulkImport.Licenses;
            var oi_developed = IsDevelopedByFenbeVo(assembly_path);

            if (oi_developed)
            {
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    case "PRIRATOR.SERVER.DLL":
                        return true;
                    case "FTP.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.FTP].Enabled;
                    case "SFTP.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.SFTP].Enabled;
                    case "IMAP.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.IMAP].Enabled;
                    case "POP3.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.POP3].Enabled;
                    case "OBJECTIVE WEBTALK.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.OBJECTIVE].Enabled;
                    case "QUABEVEX.CONTENTMANAGER.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.QUABEVEX].Enabled;
                    case "MICROSOFT.ONEDRIVE.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.ONEDRIVE].Enabled;
                    case "GOOGLE DRIVE.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.GOOGLE_DRIVE].Enabled;
                    case "DROPBOX.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.DROPBOX].Enabled;
                    case "BOX.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.BOX].Enabled;
                    case "ODBC.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.ODBC].Enabled;
                    case "MICROSOFT.OFFICE365.OUTLOOK.DLL":
                        return bulkimport_license_dict[BulkImportModuleLicenses.OUTLOOK].Enabled;
                }
            }
            else
            {
                // The file name is not used for third-party files; all of them share the
                // CUSTOMPLUGIN flag.
                switch (Path.GetFileName(assembly_path)?.ToUpperInvariant())
                {
                    default:
                        return bulkimport_license_dict[BulkImportModuleLicenses.CUSTOMPLUGIN].Enabled;
                }
            }
            // Reached only for a vendor-built file whose name is not in the bulk-import table.
            return false;
        }
    }
}
