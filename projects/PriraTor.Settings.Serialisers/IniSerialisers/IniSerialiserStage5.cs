/*
 * Converts the legacy flat keys of one job section into the newer job model. FTP, POP3, IMAP and
 * run-command keys each become an ImportConnectorProfile appended to the job. PDF resolution and
 * colour keys move into input render profiles. Image enhancement keys fill a profile named
 * Default, and the job's scan profiles and import settings are then pointed at that profile. Every
 * method reads and deletes through the shared _config and logs through _logger; on any exception
 * it logs and returns false, so callers learn of failure only from the result. Keys that both POP3
 * and IMAP read, and the PDF keys, are deleted by separate removal methods, so those must run
 * after every method that reads them.
 */
using Microsoft.Extensions.Logging;

using PriraTor.Configuration.Models;
using PriraTor.Primitives;

namespace PriraTor.Settings.Serialisers.IniSerialisers;


public partial class IniSerialiser
{
	/// <summary>
	/// Copy FTP import settings into import connector profile.
	/// Will remove FTP settings from [section_name] sections.
	/// </summary>
	private bool UpgradeLegacyFtpImportSettings(PriraTor.Configuration.Models.JobConfiguration job, string section_name)
	{
		// Returns true whether or not a profile was made. An empty or missing FtpImportServer0
		// skips the profile, but the FTP keys below are still deleted, so a section without a
		// server loses them with nothing copied.
		try
		{
			// only add FTP import connector if there is a server set
			if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "FtpImportServer0", string.Empty)))
			{
				_logger.LogDebug($"Copying legacy FTP import settings to an import connector profile");

				// Each SetConnectorKey call below passes the connector id, a settings group, a
				// key, a default string and the legacy value, with every value already turned into
				// text.
				ImportConnectorProfile c = ImportConnectorProfile.CreateNew();
				c.Name = "FTP Import #1";
				c.ConnectorId = FTP_CONNECTOR_ID;
				// Enabled comes from the legacy ImportFtpFiles flag, not from the presence of a
				// server, so a section with a server but the flag off yields a disabled profile.
				c.Enabled = _config.GetSetting(section_name, "ImportFtpFiles", false);

				// connection
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "FtpImportServer0", string.Empty));
				// The port is read with a string default, unlike the integer port reads in the
				// POP3 and IMAP upgrades, so the stored text is passed on as read.
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "21", _config.GetSetting(section_name, "FtpImportPort", "21"));
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "FtpImportLogin0", string.Empty));
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "FtpImportPassword0", string.Empty));
				// The stored integer is cast to FtpConnectionTypes before being mapped to a name;
				// when the key is absent, 1 is cast instead.
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectionType", "Passive", FtpConnectionTypeToName( (FtpConnectionTypes)_config.GetSetting(section_name, "FtpImportConnectionType", 1) ));
				// The timeout is read as an integer and passed as text, for example a stored 45
				// becomes "45".
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "ConnectTimeout", "30", _config.GetSetting(section_name, "FtpImportConnectTimeout", 30).ToString());

				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "Connection", "SecurityType", "None", FtpSecurityTypeToName( (FtpSecurityTypes)_config.GetSetting(section_name, "FtpImportSecurityType", 0) ));

				// import
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "ImportDocuments", "ImportFolder", string.Empty, _config.GetSetting(section_name, "FtpImportFolder", string.Empty));
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "ImportDocuments", "FileCountLimit", "0", _config.GetSetting(section_name, "FtpImportFileCountLimit", 0).ToString());
				// Booleans are passed as lowercase "true" or "false". The legacy key
				// SelectFileToImportFromFtp feeds the new key SelectFileToImport.
				SetConnectorKey(c.ConnectorSettings, FTP_CONNECTOR_ID, "ImportDocuments", "SelectFileToImport", "false", _config.GetSetting(section_name, "SelectFileToImportFromFtp", false) ? "true" : "false");

				// The profile is appended, not merged, so running this again on a section that
				// still had a server would add a second FTP profile. The deletions below remove
				// that server key after the first run.
				job.ImportFolderConnectorProfiles.Add(c);
			}

			// remove all FTP settings
			_logger.LogDebug($"Removing legacy FTP import settings");

			// Deletion comes after the profile is built from these same keys. Moving it earlier
			// would leave the reads above with nothing to find.
			_config.RemoveSetting(section_name, "ImportFtpFiles");
			_config.RemoveSetting(section_name, "FtpImportServer0");
			_config.RemoveSetting(section_name, "FtpImportPort");
			_config.RemoveSetting(section_name, "FtpImportLogin0");
			_config.RemoveSetting(section_name, "FtpImportPassword0");
			_config.RemoveSetting(section_name, "FtpImportConnectionType");
			_config.RemoveSetting(section_name, "FtpImportConnectTimeout");
			_config.RemoveSetting(section_name, "FtpImportSecurityType");
			_config.RemoveSetting(section_name, "FtpImportFolder");
			_config.RemoveSetting(section_name, "FtpImportFileCountLimit");
			_config.RemoveSetting(section_name, "SelectFileToImportFromFtp");

			return true;
		}
		catch (Exception ex)
		{
			// A throw part-way through, even among the deletions, is logged and reported as false.
			// Nothing already added to the job or removed from the section is undone.
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Copy POP3 import settings into import folder connector profile.
	/// Will remove POP3 settings from [section_name] sections.
	/// </summary>
	private bool UpgradeLegacyPop3ImportSettings(PriraTor.Configuration.Models.JobConfiguration job, string section_name)
	{
		// As with FTP, the result is true whether or not a profile was added, and the
		// POP3-specific keys are deleted either way.
		try
		{
			// only add POP3 import connector if there is a server set in SETTINGS.INI
			if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "POP3Server", string.Empty)))
			{
				_logger.LogDebug($"Copying legacy POP3 import settings to an import connector profile");

				ImportConnectorProfile c = ImportConnectorProfile.CreateNew();
				c.Name = "POP3 Import #1";
				c.ConnectorId = POP3_CONNECTOR_ID;
				// Enabled comes from the legacy DownloadEmails flag.
				c.Enabled = _config.GetSetting(section_name, "DownloadEmails", false);

				// connection
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "POP3Server", string.Empty));
				// The port is read as an integer with 110 as the fallback and passed as text.
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "110", _config.GetSetting(section_name, "POP3Port", 110).ToString());
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "POP3User", string.Empty));
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "POP3Password", string.Empty));
				// The value is cast to EmailSecurityTypes, the same enum the IMAP upgrade uses,
				// before being mapped to a name. When the key is absent, 0 is cast.
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "Connection", "SecurityType", "None", EmailSecurityTypeToName( (EmailSecurityTypes)_config.GetSetting(section_name, "POP3SecurityType", 0) ));

				// import
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "DownloadCountLimit", "0", _config.GetSetting(section_name, "EmailDownloadCountLimit", 0).ToString());
				// The shared email keys from here on are also read by the IMAP upgrade and are not
				// deleted here, so both connectors get the same values. DownloadAttachmentsFilter
				// maps 0 to "Import Types Only" and any other number, such as 1 or 2, to "All".
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "DownloadAttachmentsFilter", "Import Types Only", (_config.GetSetting(section_name, "DownloadAttachmentsFilter", 0) == 0) ? "Import Types Only" : "All");
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "CreateEmlFileFromEmail", "false", _config.GetSetting(section_name, "GenerateEmlFileFromEmail", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "CreateEmailIndexFile", "false", _config.GetSetting(section_name, "CreateEmailIndexFile", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "ConvertHtmlBodyToXml", "false", _config.GetSetting(section_name, "ConvertHtmlBodyToXml", false) ? "true" : "false");
				// The legacy key EmailHtmlTagsToRemove feeds the new key HtmlTagsToRemove. The
				// value is passed unchanged.
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "HtmlTagsToRemove", string.Empty, _config.GetSetting(section_name, "EmailHtmlTagsToRemove", string.Empty));
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "EmailDocumentBaseName", string.Empty, _config.GetSetting(section_name, "EmailDocumentBaseName", string.Empty));

				// import dialog
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "SelectEmailsToImport", "false", _config.GetSetting(section_name, "SelectEmailsToDownload", false) ? "true" : "false");
				// The dialog layout values fall back to -1 when absent and are passed as text; a
				// stored 250 becomes "250".
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSplitterDistance", "-1", _config.GetSetting(section_name, "SelectEmailsSplitterDistance", -1).ToString());
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSortColumn", "-1", _config.GetSetting(section_name, "SelectEmailsSortColumn", -1).ToString());
				// Unlike the other flags here, sort order falls back to true, so an absent key
				// gives "true".
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSortAscending", "true", _config.GetSetting(section_name, "SelectEmailsSortAscending", true) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, POP3_CONNECTOR_ID, "ImportDocuments", "SelectEmailsColumnWidths", string.Empty, _config.GetSetting(section_name, "SelectEmailsColumnWidths", string.Empty));

				job.ImportFolderConnectorProfiles.Add(c);
			}

			// remove all POP3 settings
			_logger.LogDebug($"Removing legacy POP3 import settings");

			// Only the POP3-specific keys are deleted. The shared email keys stay for the IMAP
			// upgrade and are removed later by RemoveLegacyEmailImportSettings.
			_config.RemoveSetting(section_name, "DownloadEmails");
			_config.RemoveSetting(section_name, "POP3Server");
			_config.RemoveSetting(section_name, "POP3Port");
			_config.RemoveSetting(section_name, "POP3User");
			_config.RemoveSetting(section_name, "POP3Password");
			_config.RemoveSetting(section_name, "POP3SecurityType");

			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
			return false;
		}
	}
	/// <summary>
	/// Copy IMAP import settings into import folder connector profile.
	/// Will remove IMAP settings from [section_name] sections.
	/// </summary>
	private bool UpgradeLegacyImapImportSettings(PriraTor.Configuration.Models.JobConfiguration job, string section_name)
	{
		// The two rewrites below change ImapMailbox and EmailDocumentBaseName in the section
		// before the connector is built, so the profile picks up the rewritten values. Both
		// rewrites run even when no IMAP server is set.
		try
		{
			// combine 'imap subfolder' to 'imap mailbox'
			if (_config.SettingExists(section_name, "ImapSubfolder"))
			{
				string subfolder = _config.GetSetting(section_name, "ImapSubfolder", string.Empty);
				string mailbox = _config.GetSetting(section_name, "ImapMailbox", "Inbox");

				// Example: ImapMailbox "Inbox" and ImapSubfolder "Invoices" give "Inbox/Invoices".
				// An empty subfolder leaves the mailbox as read, and a missing ImapMailbox starts
				// from "Inbox".
				_config.SaveChangedSetting(section_name, "ImapMailbox", "Inbox", mailbox + (string.IsNullOrEmpty(subfolder) ? string.Empty : "/" + subfolder));
			}

			// if UseSubjectAsAttachmentFilenamePrefix = True and CreateEmailIndexFile = False then update EmailDocumentBaseName to '<<NOW(yyyyMMddhhmmss)>> - <<Email:ToAddress>> - <<Attachment:Base>>'
			if (_config.SettingExists(section_name, "UseSubjectAsAttachmentFilenamePrefix"))
			{
				// The rewrite happens only for a true prefix flag together with a false index-file
				// flag. If both flags are true, the stored base name is kept.
				bool set_email_basename_to_attachment = _config.GetSetting(section_name, "UseSubjectAsAttachmentFilenamePrefix", false);
				// The prefix rule reads the same "CreateEmailIndexFile" key that the connector
				// copies below. When that key is absent, the value falls
				// back to false and the base name is rewritten.
				bool create_email_xml_file = _config.GetSetting(section_name, "CreateEmailIndexFile", false);

				if (set_email_basename_to_attachment && !create_email_xml_file)
				{
					// This writes the shared EmailDocumentBaseName key. A POP3 upgrade that runs
					// after this method on the same section would therefore copy the template as
					// well.
					_config.SaveChangedSetting(section_name, "EmailDocumentBaseName", string.Empty, "<<NOW(yyyyMMddhhmmss)>> - <<Email:ToAddress>> - <<Attachment:Base>>");
				}
			}

			// only add IMAP import connector if there is a server set in SETTINGS.INI
			if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "ImapServer", string.Empty)))
			{
				_logger.LogDebug($"Copying legacy IMAP import settings to an import connector profile");
								
				ImportConnectorProfile c = ImportConnectorProfile.CreateNew();
				c.Name = "IMAP Import #1";
				c.ConnectorId = IMAP_CONNECTOR_ID;
				// Enabled comes from the legacy ImportFromImap flag.
				c.Enabled = _config.GetSetting(section_name, "ImportFromImap", false);

				// connection
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "Server", string.Empty, _config.GetSetting(section_name, "ImapServer", string.Empty));
				// The port is read as an integer with 143 as the fallback and passed as text.
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", OBJECTIVE_CONNECTION_PARAM_ID_PORT, "143", _config.GetSetting(section_name, "ImapPort", 143).ToString());
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", WORKSITE_CONNECTION_PARAM_ID_USERNAME, string.Empty, _config.GetSetting(section_name, "ImapUsername", string.Empty));
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "Password", string.Empty, _config.GetSetting(section_name, "ImapPassword", string.Empty));
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "Connection", "SecurityType", "None", EmailSecurityTypeToName( (EmailSecurityTypes)_config.GetSetting(section_name, "ImapSecurityType", 0) ));

				// import
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "Mailbox", "Inbox", _config.GetSetting(section_name, "ImapMailbox", "Inbox"));
				// The Mailbox read just above already includes any subfolder appended earlier.
				// MoveToMailbox falls back to "Deleted Items".
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "MoveToMailbox", "Deleted Items", _config.GetSetting(section_name, "ImapMoveToMailbox", "Deleted Items"));
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "DownloadCountLimit", "0", _config.GetSetting(section_name, "EmailDownloadCountLimit", 0).ToString());
				// This uses the same 0 to "Import Types Only", otherwise "All" mapping as the POP3
				// upgrade.
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "DownloadAttachmentsFilter", "Import Types Only", (_config.GetSetting(section_name, "DownloadAttachmentsFilter", 0) == 0) ? "Import Types Only" : "All");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "CreateEmlFileFromEmail", "false", _config.GetSetting(section_name, "GenerateEmlFileFromEmail", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "CreateEmailIndexFile", "false", _config.GetSetting(section_name, "CreateEmailIndexFile", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "ConvertHtmlBodyToXml", "false", _config.GetSetting(section_name, "ConvertHtmlBodyToXml", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "HtmlTagsToRemove", string.Empty, _config.GetSetting(section_name, "EmailHtmlTagsToRemove", string.Empty));
				// This may be the template written by the prefix rewrite above, rather than the
				// base name the user stored.
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "EmailDocumentBaseName", string.Empty, _config.GetSetting(section_name, "EmailDocumentBaseName", string.Empty));

				// import dialog
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "SelectEmailsToImport", "false", _config.GetSetting(section_name, "SelectEmailsToDownload", false) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSplitterDistance", "-1", _config.GetSetting(section_name, "SelectEmailsSplitterDistance", -1).ToString());
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSortColumn", "-1", _config.GetSetting(section_name, "SelectEmailsSortColumn", -1).ToString());
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "SelectEmailsSortAscending", "true", _config.GetSetting(section_name, "SelectEmailsSortAscending", true) ? "true" : "false");
				SetConnectorKey(c.ConnectorSettings, IMAP_CONNECTOR_ID, "ImportDocuments", "SelectEmailsColumnWidths", string.Empty, _config.GetSetting(section_name, "SelectEmailsColumnWidths", string.Empty));

				// As with the other connectors, the profile is appended to the job's import folder
				// connector list.
				job.ImportFolderConnectorProfiles.Add(c);
			}

			// remove all IMAP settings
			_logger.LogDebug($"Removing legacy IMAP import settings");

			// Along with the IMAP keys, this deletes ImapSubfolder and
			// UseSubjectAsAttachmentFilenamePrefix, whose effects were folded into ImapMailbox and
			// EmailDocumentBaseName above. EmailDocumentBaseName itself stays in the section until
			// the shared removal runs.
			_config.RemoveSetting(section_name, "ImportFromImap");
			_config.RemoveSetting(section_name, "ImapServer");
			_config.RemoveSetting(section_name, "ImapPort");
			_config.RemoveSetting(section_name, "ImapUsername");
			_config.RemoveSetting(section_name, "ImapPassword");
			_config.RemoveSetting(section_name, "ImapSecurityType");
			_config.RemoveSetting(section_name, "ImapMailbox");
			_config.RemoveSetting(section_name, "ImapMoveToMailbox");
			_config.RemoveSetting(section_name, "ImapSubfolder");
			_config.RemoveSetting(section_name, "UseSubjectAsAttachmentFilenamePrefix");

			return true;
		}
		catch (Exception ex)
		{
			// A failure at any step is logged and returns false; rewrites already saved to the
			// section and a profile already appended remain.
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Remove legacy email import settings from [section_name] sections.
	/// </summary>
	private bool RemoveLegacyEmailImportSettings(string section_name)
	{
		// remove all email import settings
		try
		{
			// Deletes the keys that both the POP3 and IMAP upgrades copy, including
			// CreateEmailIndexFile and EmailDocumentBaseName. It has to run after both upgrades,
			// since either one running later would no longer find these keys.
			_logger.LogDebug($"Removing legacy email import settings");

			_config.RemoveSetting(section_name, "EmailDownloadCountLimit");
			_config.RemoveSetting(section_name, "DownloadAttachmentsFilter");
			_config.RemoveSetting(section_name, "GenerateEmlFileFromEmail");
			_config.RemoveSetting(section_name, "CreateEmailIndexFile");
			_config.RemoveSetting(section_name, "ConvertHtmlBodyToXml");
			_config.RemoveSetting(section_name, "EmailHtmlTagsToRemove");
			_config.RemoveSetting(section_name, "EmailDocumentBaseName");
			_config.RemoveSetting(section_name, "SelectEmailsToDownload");
			_config.RemoveSetting(section_name, "SelectEmailsSplitterDistance");
			_config.RemoveSetting(section_name, "SelectEmailsSortColumn");
			_config.RemoveSetting(section_name, "SelectEmailsSortAscending");
			_config.RemoveSetting(section_name, "SelectEmailsColumnWidths");

			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Copy RunCommand import settings into import folder connector profile.
	/// Will remove Run Command setting from JOBS.INI sections.
	/// </summary>
	private bool UpgradeLegacyRunCommandImportSettings(PriraTor.Configuration.Models.JobConfiguration job, string section_name)
	{
		// Returns true whether or not a profile was made; both run-command keys are deleted either
		// way.
		try
		{
			if (!string.IsNullOrEmpty(_config.GetSetting(section_name, "ImportFolderRunCommand", string.Empty)))
			{
				_logger.LogDebug($"Copying legacy Run Command import settings to an import folder connector profile");

				ImportConnectorProfile c = ImportConnectorProfile.CreateNew();
				c.Name = "Run Command";
				c.ConnectorId = RUN_COMMAND_CONNECTOR_ID;
				// Enabled is always true because no legacy enable flag is read. A non-empty
				// ImportFolderRunCommand alone creates the profile.
				c.Enabled = true;

				// import
				SetConnectorKey(c.ConnectorSettings, RUN_COMMAND_CONNECTOR_ID, "ImportDocuments", RUN_COMMAND_CONNECTOR_ID, string.Empty, _config.GetSetting(section_name, "ImportFolderRunCommand", string.Empty));
				// The command text is stored under a key equal to RUN_COMMAND_CONNECTOR_ID.
				// ApplicationState maps 5, which is also the fallback, to "Show" and every other
				// value to "Hide"; a stored 0 gives "Hide".
				SetConnectorKey(c.ConnectorSettings, RUN_COMMAND_CONNECTOR_ID, "ImportDocuments", "ApplicationState", "Show", (_config.GetSetting(section_name, "ImportFolderRunCommandApplicationState", 5) == 5) ? "Show" : "Hide");

				job.ImportFolderConnectorProfiles.Add(c);
			}

			// remove all Run Command settings
			_logger.LogDebug($"Removing legacy Run Command import settings");

			// The keys are removed only after the profile has been built from them.
			_config.RemoveSetting(section_name, "ImportFolderRunCommand");
			_config.RemoveSetting(section_name, "ImportFolderRunCommandApplicationState");

			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Copy settings from [section_name] pdf import settings into the stage 5 input render profile objects.
	/// </summary>
	private bool CopyLegacySettingsToRenderProfiles(PriraTor.Configuration.Models.JobConfiguration job, string section_name)
	{
		// Each value is copied only if its key exists in the section, as tracked by the has_
		// flags. Fields of the render profiles whose keys are absent are left as they were.
		try
		{
			// get values from legacy settings, they could be one value or a range
			int min_res = 0;
			int max_res = 0;
			bool has_min_res = false;
			bool has_max_res = false;

			// A single PdfImportResolution sets both bounds, and the Min and Max keys checked next
			// override it. Example: PdfImportResolution=200 with PdfImportResolutionMax=600 gives
			// min 200 and max 600.
			if (_config.SettingExists(section_name, "PdfImportResolution"))
			{
				 min_res = _config.GetSetting(section_name, "PdfImportResolution", 0);
				 has_min_res = true;

				 max_res = _config.GetSetting(section_name, "PdfImportResolution", 0);
				 has_max_res = true;
			}
			if (_config.SettingExists(section_name, "PdfImportResolutionMin"))
			{
				 min_res = _config.GetSetting(section_name, "PdfImportResolutionMin", 0);
				has_min_res = true;
			}
			// If only PdfImportResolutionMin exists, has_max_res stays false, so the placeholder 0
			// in max_res is never written to a profile.
			if (_config.SettingExists(section_name, "PdfImportResolutionMax"))
			{
				 max_res = _config.GetSetting(section_name, "PdfImportResolutionMax", 600);
				has_max_res = true;
			}

			string colour_conversion = string.Empty;
			bool has_colour_conversion = false;
			// Colour conversion is copied as text only when the key exists.
			if (_config.SettingExists(section_name, "ImportPdfColourConversion"))
			{
				colour_conversion = _config.GetSetting(section_name, "ImportPdfColourConversion", "Auto Detect");
				has_colour_conversion = true;
			}


			// pdf render profile
			if (has_min_res || has_max_res || has_colour_conversion)
			{
				// The PDF profile takes the resolution bounds and the colour conversion. It is
				// fetched for RenderTypes.Pdf through RenderProfileByTypeAddMissing.
				_logger.LogDebug($"Copying legacy job settings into pdf render profile");

				RenderProfileConfiguration pdf_render = RenderProfileByTypeAddMissing(job.InputRenderProfiles, RenderTypes.Pdf);
				if (has_min_res)
				{
					pdf_render.PdfImportResolutionMin = min_res;
				}
				if (has_max_res)
				{
					pdf_render.PdfImportResolutionMax = max_res;
				}
				if (has_colour_conversion)
				{
					pdf_render.ImportPdfColourConversion = colour_conversion;
				}
			}


			// image render profile
			if (has_min_res || has_max_res)
			{
				_logger.LogDebug($"Copying legacy job settings into image render profile");

				// The image profile takes only the resolution bounds, so a section with just
				// ImportPdfColourConversion touches no image profile.
				RenderProfileConfiguration pdf_render = RenderProfileByTypeAddMissing(job.InputRenderProfiles, RenderTypes.Image);
				if (has_min_res)
				{
					pdf_render.ImageResolutionMin = min_res;
				}
				if (has_max_res)
				{
					pdf_render.ImageResolutionMax = max_res;
				}
			}

			// No keys are deleted here. RemoveLegacyPdfImportSettings does that and must run
			// afterwards, or the existence checks above would find nothing.
			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Remove legacy pdf imports settings from [section_name] sections.
	/// </summary>
	private bool RemoveLegacyPdfImportSettings(string section_name)
	{
		// remove configuration file settings
		try
		{
			_logger.LogDebug($"Removing legacy job pdf import settings");

			// These are exactly the four keys read by CopyLegacySettingsToRenderProfiles.
			_config.RemoveSetting(section_name, "PdfImportResolution");
			_config.RemoveSetting(section_name, "PdfImportResolutionMin");
			_config.RemoveSetting(section_name, "PdfImportResolutionMax");
			_config.RemoveSetting(section_name, "ImportPdfColourConversion");

			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

	/// <summary>
	/// Copy enhancement setting from the [section_name] settings stored in `job` into the provided enhancement profile.
	/// It will also set old legacy settings that enabled image enhancement in the job to a 'default' enhancement profile.
	/// </summary>
	private bool CopySettingsToDefaultEnhancementProfile(PriraTor.Configuration.Models.JobConfiguration job, EnhanceProfileConfiguration profile, string section_name)
	{
		// Overwrites the listed fields of the passed profile, then points every scan profile and
		// both import settings at it by the name "Default". That name must match the strings
		// assigned at the end. No legacy keys are removed here.
		try
		{
			_logger.LogDebug($"Copying legacy job settings into Default enhancement profile");

			// profile
			profile.Name = "Default";

			// rotate
			profile.RotatePagesRange = (EnhancePagesRanges)_config.GetSetting(section_name, "IERotatePagesAdvanced", 0);
			// The range comes from an integer cast to EnhancePagesRanges, with 0 as the fallback.
			// The first-page count falls back to 1.
			profile.RotateFirstPageCount = _config.GetSetting(section_name, "IERotateFirstPageCount", 1);

			// crop
			profile.CropBorder = _config.GetSetting(section_name, "IECropBorder", false);
			profile.CropBorderPixels = _config.GetSetting(section_name, "IECropBorderPixels", 0);

			// border erase
			profile.EraseBorder = _config.GetSetting(section_name, "IEEraseBorder", false);
			profile.EraseBorderPixels = _config.GetSetting(section_name, "IEEraseBorderPixels", 0);

			// deskew
			if (_config.GetSetting(section_name, "IEDeskew", true))
			{
				// The type is compared to "Fax" ignoring case, so "fax" gives Fax, while "Normal",
				// an empty string or any other text gives Normal. Deskew is on unless IEDeskew is
				// false.
				bool is_fax = string.Equals(_config.GetSetting(section_name, "IEDeskewType", "Normal"), "Fax", StringComparison.CurrentCultureIgnoreCase);
				profile.DeskewType = is_fax ? DeskewTypes.Fax : DeskewTypes.Normal;
			}
			else
			{
				profile.DeskewType = DeskewTypes.None;
			}

			// despeckle
			profile.Despeckle1 = _config.GetSetting(section_name, "IEDespeckle1", true);
			// The two despeckle options fall back differently: Despeckle1 to true and Despeckle3
			// to false.
			profile.Despeckle3 = _config.GetSetting(section_name, "IEDespeckle3", false);

			// delete blank pages
			profile.DeleteBlankPages = _config.GetSetting(section_name, "IEDeleteBlankPages", false);

			// mirror
			profile.Mirror = _config.GetSetting(section_name, "IEMirror", false);

			// negate
			profile.Negate = _config.GetSetting(section_name, "IENegate", false);

			// resize
			profile.Resize = _config.GetSetting(section_name, "IEResize", false);
			// The raw ResizeFactor text is handed to TransformResizeFactorSetting together with
			// the profile; it is empty when the key is absent.
			TransformResizeFactorSetting(_config.GetSetting(section_name, "ResizeFactor", string.Empty), profile);

			// remove extra separators
			profile.RemoveExtraSeparators = _config.GetSetting(section_name, "RemoveExtraSeparators", false);

			// The fallbacks are 33000 for the threshold, 99.9 for the white percentage and 97 for
			// each blank-page area percentage, read as decimals.
			profile.AutoBinariseThreshold = _config.GetSetting(section_name, "AutoBinariseThreshhold", 33000);
			profile.BlankPageWhitePercent = _config.GetSetting(section_name, "PctWhiteBP", 99.9m);
			profile.BlankPageHorizontalAreaPercent = _config.GetSetting(section_name, "BlankPageHorizontalAreaPercent", 97m);
			profile.BlankPageVerticalAreaPercent = _config.GetSetting(section_name, "BlankPageVerticalAreaPercent", 97m);
			// The stored integer is cast to BinariseOption, with 0 as the fallback.
			profile.BinariseImage = (BinariseOption)_config.GetSetting(section_name, "Binarise", 0);
			profile.ImproveBlankColouredPageDeletion = _config.GetSetting(section_name, "ImproveBlankColouredPageDeletion", false);

			profile.AdjustBrightness = _config.GetSetting(section_name, "IEAdjustBrightness", 0);

			// Page Separators
			profile.PageOrder = (PageOrderTypes)_config.GetSetting(section_name, "PageOrder", 0);
			// Splitting is set up only for a positive SplitPercentage. Zero or a negative value
			// leaves SplitImage and both split lists untouched.
			if (_config.GetSetting(section_name, "SplitPercentage", 0) > 0)
			{
				// Example: SplitPercentage=50 with SplitHorizontal absent, which counts as true,
				// gives RowSplits [50]. SplitHorizontal=false gives ColumnSplits [50].
				List<decimal> percentages = new List<decimal>() { (decimal)_config.GetSetting(section_name, "SplitPercentage", 0) };

				profile.SplitImage = true;
				if (_config.GetSetting(section_name, "SplitHorizontal", true))
				{
					profile.RowSplits = percentages;
				}
				else
				{
					profile.ColumnSplits = percentages;
				}
			}

			// rotate image
			if (_config.SettingExists(section_name, "RotationMethod"))
			{
				// An explicit RotationMethod key wins. Otherwise the legacy flags are tried in the
				// order shown and the first true one decides, so IERotateRight90 and IERotate180
				// both true give Right90.
				profile.RotationMethod = (RotationMethods)_config.GetSetting(section_name, "RotationMethod", 0);
			}
			else if (_config.GetSetting(section_name, "IERotateRight90", false))
			{
				profile.RotationMethod = RotationMethods.Right90;
			}
			else if (_config.GetSetting(section_name, "IERotate180", false))
			{
				profile.RotationMethod = RotationMethods.Right180;
			}
			else if (_config.GetSetting(section_name, "IERotateLeft90", false))
			{
				profile.RotationMethod = RotationMethods.Left90;
			}
			else if (_config.GetSetting(section_name, "IERotateAuto", false))
			{
				profile.RotationMethod = RotationMethods.Automatic;
			}
			else if (_config.GetSetting(section_name, "IERotateAutoBCR", false))
			{
				profile.RotationMethod = RotationMethods.AutomaticBCR;
			}
			else
			{
				// If none of the legacy rotation flags is true, rotation is off.
				profile.RotationMethod = RotationMethods.None;
			}

			// update profiles with job settings
			EnhancementEnabled_Type ie_enabled = (EnhancementEnabled_Type)_config.GetSetting(section_name, "ImageEnhancementEnabled", 7);

			// ImageEnhancementEnabled falls back to 7. Each of the three flags is tested on its
			// own by masking, so any mix of scanning, file and folder enhancement can be on.
			foreach (PriraTor.Configuration.Models.ScanProfileConfiguration sp in job.ScanProfiles)
			{
				// Every scan profile in the job gets the same choice; "(none)" is the name
				// assigned when enhancement is off.
				if ((ie_enabled & EnhancementEnabled_Type.ImageEnhancementForScanning) == EnhancementEnabled_Type.ImageEnhancementForScanning)
				{
					// enable image ephancement for scanning
					sp.UseEnhancementProfile = "Default";
				}
				else
				{
					// disable image ephancement for scanning
					sp.UseEnhancementProfile = "(none)";
				}
			}

			// The file-import flag is tested by the same masking and selects either "Default" or
			// "(none)".
			if ((ie_enabled & EnhancementEnabled_Type.ImageEnhancementForFiles) == EnhancementEnabled_Type.ImageEnhancementForFiles)
			{
				// enable image ephancement for imported files
				job.ImportFileEnhancementProfile = "Default";
			}
			else
			{
				// disable image ephancement for imported files
				job.ImportFileEnhancementProfile = "(none)";
			}
			// The folder-import flag is handled the same way.
			if ((ie_enabled & EnhancementEnabled_Type.ImageEnhancementForFolders) == EnhancementEnabled_Type.ImageEnhancementForFolders)
			{
				// enable image ephancement for import folders
				job.ImportFolderEnhancementProfile = "Default";
			}
			else
			{
				// disable image ephancement for imported folders
				job.ImportFolderEnhancementProfile = "(none)";
			}

			return true;
		}
		catch (Exception ex)
		{
			// A throw leaves the profile partly filled and some scan profiles possibly already
			// reassigned; false is returned.
			_logger.LogError("{ex}", ex);
			return false;
		}
	}

}
