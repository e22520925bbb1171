/*
 * Wraps one Chilkat MailMan connection to a POP3 mailbox. The constructor creates and unlocks it,
 * Connect applies host, credentials and TLS mode and opens the session, and the listing and
 * download methods then read messages through it before Disconnect and Dispose release it.
 * GetAvailableEmails lists messages as EmailItem summaries, DownloadEmails fetches a chosen set of
 * them by UIDL, and DownloadAvailableEmails works directly on the mailbox contents. Both download
 * paths hand each message to ProcessEmail, which writes files through Pop3Util, deletes the
 * message from the server on success and removes written files on failure. Connect and the listing
 * and download methods catch exceptions in their main work and report failure through a bool and
 * an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chilkat;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;

namespace Pop3Connector.Pop3
{
	internal class Pop3Session : IDisposable
	{
		private const string UNLOCK_CODE = "CHILKAT_UNLOCK_CODE_PLACEHOLDER";

		/// <summary>
		/// Assigned to MailMan.ConnectTimeout just before each session is opened in Connect.
		/// </summary>
		private const int CONNECTION_TIMEOUT = 10;

		private readonly IContextBase _logger;

		/// <summary>
		/// The single connection shared by every method. It is created in the constructor and
		/// disposed only in Dispose, and the listing and download methods rely on the session that
		/// Connect opens on it.
		/// </summary>
		private MailMan _mailConnection;

		#region Constructors

		/// <summary>
		/// A null logger throws ArgumentNullException. A failed unlock is only logged at Info level
		/// and does not stop construction.
		/// </summary>
		public Pop3Session(IContextBase logger)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));

			// Initialise Chillkat
			_mailConnection = new MailMan();
			if (false == _mailConnection.UnlockComponent(UNLOCK_CODE))
			{
				_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Info, _mailConnection.LastErrorText);
				_mailConnection.IsUnlocked();
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns true only when Pop3BeginSession succeeds. Otherwise error_message holds the
		/// MailMan error text or the exception message, and the failure is logged.
		/// </summary>
		public bool Connect(EmailConnectionOptions connection_options, out string error_message)
		{
			var result = false;
			error_message = null;

			try
			{
				_mailConnection.MailHost = connection_options.Server;
				_mailConnection.MailPort = connection_options.Port;
				_mailConnection.PopUsername = connection_options.Username;
				_mailConnection.PopPassword = connection_options.Password;
				// Default to no security
				_mailConnection.PopSsl = false;
				_mailConnection.Pop3Stls = false;
				// Both security flags are cleared first so a reused session does not keep an
				// earlier mode. SecurityType values other than the two TLS cases leave the
				// connection unencrypted.
				switch (connection_options.SecurityType)
				{
					// Explicit mode sets Pop3Stls, which upgrades the plain connection with STLS.
					// Implicit mode sets PopSsl, which uses TLS from the start.
					case Types.SecurityTypes.ExplicitSSLTLS:
						_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "Setting POP3 Security = Explicit TLS/SSL");
						_mailConnection.Pop3Stls = true;
						// Only accept server certificates that can be verified
						_mailConnection.RequireSslCertVerify = true;
						break;
					case Types.SecurityTypes.ImplicitSSLTLS:
						_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "Setting POP3 Security = Implicit TLS/SSL");
						_mailConnection.PopSsl = true;
						// Only accept server certificates that can be verified
						_mailConnection.RequireSslCertVerify = true;
						break;
				}

				_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Connecting to POP3 Server = {0}, Port = {1}", connection_options.Server, connection_options.Port));
				_mailConnection.ConnectTimeout = CONNECTION_TIMEOUT;
				// Pop3BeginSession uses the host, port, credentials and flags set above, so all of
				// them must be assigned before this call.
				result = _mailConnection.Pop3BeginSession();
				if (false == result)
				{
					error_message = _mailConnection.LastErrorText;
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, string.Format("POP3 Connect Failed - {0}", error_message));
				}
			}
			catch (Exception ex)
			{
				error_message = ex.Message;
				_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Exceptions from ending the session are logged and swallowed, so shutdown can continue.
		/// </summary>
		public void Disconnect()
		{
			try
			{
				_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "Disconnecting POP3 session");
				_mailConnection.Pop3EndSession();
			}
			catch (Exception ex)
			{
				_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
			}
		}

		/// <summary>
		/// Fetches each chosen message by its UIDL and processes it, stopping at the first
		/// processing failure. A message that cannot be fetched is logged and skipped without
		/// failing the run. Paths from successful messages are appended to the caller's lists,
		/// which must be non-null. Example: with three items where the second fetch returns null,
		/// progress moves to 2, the loop continues, and the final log still reports three emails
		/// downloaded.
		/// </summary>
		public bool DownloadEmails(EmailItem[] email_items,  EmailDownloadOptions download_options, string output_folder, List<string> output_file_paths, List<string> index_file_paths, IContext context, System.Windows.Forms.IWin32Window owner, out string error_message)
		{
			var result = true;
			error_message = null;
			using (var progress_item = context.ProgressItems.CreateItem(
				       "Downloading Email(s) ... Please Wait", "", PriraTor.Connectors.Sdk.Common.ArrayUtil.Length(email_items), 0, owner))
			{
				try
				{
					var email_count = ArrayUtil.Length(email_items);
					if (0 < email_count)
					{
						var email_index = 0;
						// The loop condition checks result, so a processing failure ends it and
						// leaves error_message from ProcessEmail for the summary below.
						while (email_index < email_count && result)
						{
							// Fetch each message by its UIDL
							using (var email_message = _mailConnection.FetchEmail(email_items[email_index].Uidl))
							{
								if (email_message == null)
								{
									var failure_message = string.Format("Retrieve email {0} of {1} failed", email_index + 1, email_count);
									progress_item.Update(failure_message, email_index + 1);
									_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, failure_message);
									_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, string.Format("POP3 Error = {0}", _mailConnection.LastErrorText));
								}
								else
								{
									var processing_message = string.Format("Downloading email {0} of {1}", email_index + 1, email_count);
									_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, processing_message);
									progress_item.StatusMessage = processing_message;

									// Passing true removes each successfully processed message
									// from the mailbox.
									result = ProcessEmail(context, email_message, output_folder, download_options, true, out var new_output_file_paths, out var new_index_file_paths, out error_message);

									if (result)
									{
										output_file_paths.AddRange(new_output_file_paths);
										index_file_paths.AddRange(new_index_file_paths);

										progress_item.StatusValue = email_index + 1;
									}
								}
								email_index++;
							}
						}

						if (result)
						{
							_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("POP3 server downloaded {0} emails", email_count));
							progress_item.Complete(string.Format("Download of {0} emails complete", email_count));
						}
						else
						{
							_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Download emails failed: {0}", error_message));
							progress_item.Complete("Download emails failed");
						}
					}
					else
					{
						_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "No emails to download");
						progress_item.Complete("No emails to download");
					}
				}
				catch (Exception ex)
				{
					progress_item.Complete("Download emails failed");
					error_message = ex.Message;
					_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Downloads from the mailbox contents instead of a chosen list, applying the count limit
		/// and Pop3Util's filter; otherwise it follows DownloadEmails. Progress has one extra step
		/// for the transfer. For example, a limit of 5 on 12 messages gives StatusMax 6, and
		/// processing email index 0 sets StatusValue 2.
		/// </summary>
		public bool DownloadAvailableEmails(EmailDownloadOptions download_options, string output_folder, List<string> output_file_paths, List<string> index_file_paths, IContext context, System.Windows.Forms.IWin32Window owner, out string error_message)
		{
			var result = true;
			error_message = null;
			using (var progress_item = context.ProgressItems.CreateItem(
				       "Downloading Email(s) ... Please Wait", "Checking for unread emails", 1, 0, owner))
			{
				try
				{
					// Chilkat Pop3 Toolkit
					var email_count_available = _mailConnection.CheckMail();
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "POP3 server message count = " + email_count_available);
					// CheckMail's count only decides whether to copy at all. The count used by the
					// loop is re-read from the copied bundle.
					if(0 < email_count_available)
					{
						using (var email_bundle = _mailConnection.CopyMail())
						{
							email_count_available = email_bundle.MessageCount;
							// A limit of zero or below keeps every copied message in scope;
							// otherwise only the first DownloadCountLimit messages of the bundle
							// are considered.
							if (0 < download_options.DownloadCountLimit && email_count_available > download_options.DownloadCountLimit)
							{
								_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Restricting download to {0} emails", download_options.DownloadCountLimit));
								email_count_available = download_options.DownloadCountLimit;
							}

							progress_item.StatusMax = 1 + email_count_available;

							var email_index = 0;
							progress_item.Update("Transferring Email", 1);
							while (email_index < email_count_available && result)
							{
								using (var email_message = email_bundle.GetEmail(email_index))
								{
									if (email_message == null)
									{
										var failure_message = string.Format("Retrieve email {0} of {1} failed", email_index + 1, email_count_available);
										progress_item.Update(failure_message, email_index + 2);
										_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, failure_message);
										_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, string.Format("POP3 Error = {0}", email_bundle.LastErrorText));
									}
									else if (Pop3Util.CanProcessEmail(context, email_message, download_options))
									{
										var processing_message = string.Format("Downloading email {0} of {1}", email_index + 1, email_count_available);
										_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, processing_message);
										progress_item.StatusMessage = processing_message;

										result = ProcessEmail(context, email_message, output_folder, download_options, true, out var new_output_file_paths, out var new_index_file_paths, out error_message);

										if (result)
										{
											output_file_paths.AddRange(new_output_file_paths);
											index_file_paths.AddRange(new_index_file_paths);

											progress_item.StatusValue = email_index + 2;
										}
									}
									else
									{
										// Messages rejected by the filter stay in the mailbox,
										// since deletion happens only in ProcessEmail.
										var processing_message = string.Format("Skipped email {0} of {1}", email_index + 1, email_count_available);
										_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, processing_message);
										progress_item.Update(processing_message, email_index + 1);
									}
								}
								email_index++;
							}
						}

						if (result)
						{
							_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("POP3 server downloaded {0} emails", email_count_available));
							progress_item.Complete(string.Format("Download of {0} emails complete", email_count_available));
						}
						else
						{
							_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Download emails failed: {0}", error_message));
							progress_item.Complete("Download emails failed");
						}
					}
					else
					{
						_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "No emails to download");
						progress_item.Complete("No emails to download");
					}
				}
				catch (Exception ex)
				{
					progress_item.Complete("Download emails failed");
					error_message = ex.Message;
					_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds EmailItem summaries for the messages that pass Pop3Util's filter, up to
		/// DownloadCountLimit, without deleting anything. available_emails starts null and only
		/// grows through Append, so it stays null when no message qualifies. Unreadable messages
		/// are logged and skipped, and the result stays true.
		/// </summary>
		public bool GetAvailableEmails(IContext context, EmailDownloadOptions download_options, out EmailItem[] available_emails, out string error_message)
		{
			var result = false;
			available_emails = null;
			error_message = null;

			// Chilkat Pop3 Toolkit
			try
			{
				using (var email_bundle = _mailConnection.CopyMail())
				{
					var email_count = email_bundle.MessageCount;
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "POP3 message count = " + email_count);
					if (0 < download_options.DownloadCountLimit && email_count > download_options.DownloadCountLimit)
					{
						_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Restricting query to {0} emails", download_options.DownloadCountLimit));
						email_count = download_options.DownloadCountLimit;
					}

					for (int email_index = 0; email_index < email_count; email_index++)
					{
						using (var email_message = email_bundle.GetEmail(email_index))
						{
							if (email_message == null)
							{
								_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, string.Format("Fetch email {0} of {1} failed", email_index + 1, email_count));
								_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Error, string.Format("POP3 Error = {0}", email_bundle.LastErrorText));
							}
							else if (Pop3Util.CanProcessEmail(context, email_message, download_options))
							{
								var email_item = new EmailItem();
								email_item.Uidl = email_message.Uidl;
								email_item.Subject = email_message.Subject;
								email_item.From = email_message.From;
								email_item.Received = email_message.LocalDateStr;
								email_item.NumAttachments = email_message.NumAttachments;
								email_item.SizeInBytes = email_message.Size;
								// Plain text is preferred. An empty or null plain body switches to
								// the HTML body and sets UseHTMLFormat to true.
								if (string.IsNullOrEmpty(email_message.GetPlainTextBody()))
								{
									email_item.BodyText = email_message.GetHtmlBody();
									email_item.UseHTMLFormat = true;
								}
								else
								{
									email_item.BodyText = email_message.GetPlainTextBody();
									email_item.UseHTMLFormat = false;
								}
								PriraTor.Connectors.Sdk.Common.ArrayUtil.Append(ref available_emails, email_item);
							}
							else
							{
								_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, string.Format("Skipping email {0} of {1}", email_index + 1, email_count));
							}
						}
					}
				}
				result = true;
			}
			catch (Exception ex)
			{
				error_message = ex.Message;
				_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Processes one message through Pop3Util, then deletes it from the server only if
		/// processing succeeded and delete_email is set. Any failure, including an exception from
		/// the delete itself, sets result to false. The finally block then tries to remove every
		/// file that Pop3Util reported.
		/// </summary>
		private bool ProcessEmail(IContext context, Chilkat.Email email_message, string output_folder_path,  EmailDownloadOptions download_options, bool delete_email, out List<string> output_file_paths, out List<string> index_file_paths, out string error_message)
		{
			var result = false;
			output_file_paths = null;
			index_file_paths = null;
			error_message = "";

			try
			{
				result = Pop3Util.ProcessEmail(context, email_message, email_message.Uidl, output_folder_path, download_options, out output_file_paths, out index_file_paths);
				if (result && delete_email)
				{
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Trace, "Deleting email from mailbox");
					_mailConnection.DeleteByUidl(email_message.Uidl);
				}
				return result;
			}
			catch (Exception ex)
			{
				_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
				error_message = ex.Message;
				result = false;
				return result;
			}
			finally
			{
				// The finally block runs after either return, so it sees the final result. The
				// lists can still be null if Pop3Util threw before assigning them, hence the
				// null-conditional calls.
				if (false == result)
				{
					// Clean-up on error
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Debug, "Deleting files from failed email download");
					output_file_paths?.ForEach(file => FileSystemUtil.SafeDeleteFile(file, _logger));
					index_file_paths?.ForEach(file => FileSystemUtil.SafeDeleteFile(file, _logger));
				}
			}
		}
		#endregion

		#region iDisposable Methods

		/// <summary>
		/// Releases the MailMan; errors are logged and not rethrown.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if (null != _mailConnection)
				{
					_logger.LogDebugMessage(PriraTor.Connectors.Sdk.Core.LogLevel.Trace, "Disposing MailMan");
					_mailConnection.Dispose();
				}
			}
			catch (Exception ex)
			{
				_logger.LogException(PriraTor.Connectors.Sdk.Core.LogLevel.Info, ex, false);
			}
		}

		#endregion
	}
}
