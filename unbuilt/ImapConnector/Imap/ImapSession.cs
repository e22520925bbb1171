using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Chilkat;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.Connectors.Shared.Core.IO;
using Microsoft.Extensions.Logging;

namespace ImapConnector.Imap
{
	/// <summary>
	/// An IMAP session — holds an IMAP connection alive until .Dispose() is called.
	/// Sessions are re-used if connection settings do not change.
	/// </summary>
	class ImapSession : IDisposable
	{
		/// <summary>
		/// The component is still constructed when unlocking with this value fails; the failure is
		/// only logged as a warning.
		/// </summary>
		private const string UNLOCK_CODE = "YOUR_CHILKAT_UNLOCK_CODE";
		private readonly ILogger _logger;
		private Chilkat.Imap _imapConnection;

		private EmailConnectionOptions _connectOptions;

		private const int CONNECTION_TIMEOUT = 10;

		private const string DEFAULT_MAILBOX = "Inbox";

		// Would prefer any char other than '.' as Message ID's can contain '.'
		private const char PATH_SEPARATOR = '/';

		/// <summary>
		/// Creates a new ImapSession. Actual connection to a mailbox is made when a Connect method is called.
		/// </summary>
		/// <param name="logger"></param>
		public ImapSession(ILogger logger)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));

			_imapConnection = new Chilkat.Imap();
			if (!_imapConnection.UnlockComponent(UNLOCK_CODE))
			{
				_logger.LogWarning(_imapConnection.LastErrorText);

				// Component is "unlocked" bt doesn't have authorisation to be used so log as warning
				var isUnlocked = _imapConnection.IsUnlocked();
			}
		}

		/// <summary>
		/// Asynchronously connect to server with specified connection settings.
		/// </summary>
		/// <param name="connection_options"></param>
		/// <returns></returns>
		public async Task<ClientResult> ConnectAsync(EmailConnectionOptions connection_options)
		{
			try
			{
				// Reuse existing connection where possible to avoid having to do initialisation,
				// use of the connection by any other processes (shared use)
				if (_connectOptions != null && _connectOptions.Equals(connection_options) && IsConnected())
				{
					_logger.LogInformation("Reusing existing IMAP connection");
					return ClientResult.Ok();
				}

				// Clear last connect options so after a failed connect no connection options are assumed valid
				_connectOptions = new EmailConnectionOptions();

				_imapConnection.ConnectTimeout = CONNECTION_TIMEOUT;     /* seconds */
				_imapConnection.Port = connection_options.Port;      /* Non-SSL/TLS */
				_imapConnection.AuthMethod = "LOGIN";    /* LOGIN or XOAUTH2 */
				// Both flags are reset each time so a previous session's security settings do not
				// carry over. Any security type not listed below connects in plain text.
				_imapConnection.Ssl = false;             /* Non-SSL/TLS initially */
				_imapConnection.StartTls = false;

				switch (connection_options.SecurityType)
				{
					// StartTLS/SSL
					case Types.SecurityTypes.ExplicitSSLTLS:
						_logger.LogInformation($"Setting IMAP Security = Explicit TLS/SSL");
						_imapConnection.StartTls = true;
						break;

					// SSL/TLS
					case Types.SecurityTypes.ImplicitSSLTLS:
						_logger.LogInformation($"Setting IMAP Security = Implicit TLS/SSL");
						_imapConnection.Ssl = true;
						break;
				}

				var connect_attempt = 0;
				bool connect_success;
				do
				{
					// Up to three attempts in all, with pauses of 1 s and then 2 s between them.
					// Thread.Sleep blocks the calling thread during the pause.
					if (connect_attempt == 0)
					{
						_logger.LogInformation($"Connecting to IMAP Server = {connection_options.Server}, Port = {connection_options.Port}");
					}
					else
					{
						// Pause to allow server some time to release resources associated with the connection attempt
						Thread.Sleep(1000 * connect_attempt);

						_logger.LogInformation($"Retrying connect to IMAP Server (attempt number {connect_attempt})");
					}

					// Connect may block so force into a task including returning it to the calling thread accessible with 'await'
					connect_success = await Task.Run(() => _imapConnection.Connect(connection_options.Server)).ConfigureAwait(continueOnCapturedContext: false);   

					if (!connect_success)
					{
						_logger.LogWarning("IMAP Connect Failed - " + _imapConnection.LastErrorText);
						connect_attempt++;
					}
				} while (connect_success == false && connect_attempt < 3);

				if (connect_success)
				{
					// Authenticate using AuthenticationHandler
					connect_success = await connection_options.AuthenticationHandler.AuthenticateAsync(_imapConnection).ConfigureAwait(continueOnCapturedContext: false);


					if (connect_success)
					{
						_logger.LogInformation("IMAP connected okay");

						// Save successfully validated connection options in case we can re-use the connection
						_connectOptions = connection_options;
					}
					else
					{
						_logger.LogWarning("IMAP Login Failed - " + _imapConnection.LastErrorText);
					}
				}

				// When all attempts fail the login step is skipped, and the message still says
				// "Login Failed" with the last connect error.
				return connect_success ? ClientResult.Ok() : ClientResult.Error("IMAP Login Failed - " + _imapConnection.LastErrorText);
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());

				// Return error indicating scan not ready
				return ClientResult.Error( ex.Message);
			}
		}

		/// <summary>
		/// Asynchronously disconnect from server.
		/// </summary>
		/// <returns></returns>
		public async Task DisconnectAsync()
		{
			try
			{
				// Connection options no longer valid
				_connectOptions = new EmailConnectionOptions();

				// Disconnect if connected
				if (_imapConnection.IsConnected())
				{
					_logger.LogInformation($"Disconnecting IMAP session");
					await Task.Run( () => _imapConnection.Disconnect()).ConfigureAwait(continueOnCapturedContext: false);     
				}
			}
			catch(Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
			}
		}

		private async Task<string> FixMailboxPathSeparatorAsync(string mailbox_path)
		{
			if (mailbox_path.Contains(PATH_SEPARATOR))

			{
				// Make a call to ListMailboxesAsync before checking the _imapConnection.SeparatorChar 
				await Task.Run(() => _imapConnection.ListMailboxes("", "")).ConfigureAwait(continueOnCapturedContext: false);

				// example: "Account1/Files"
				var imap_separator_char = _imapConnection.SeparatorChar; // commonly '.' or '/' or '\'
				// Leading and trailing '/' are dropped before mapping, e.g. "/Account1/Files/"
				// with a '.' server separator becomes "Account1.Files".
				mailbox_path =  mailbox_path.Trim(PATH_SEPARATOR).Replace(PATH_SEPARATOR.ToString(), imap_separator_char);
			}

			return mailbox_path;
		}
		
		/// <summary>
		/// Selects a mailbox.
		/// </summary>
		/// <param name="mailbox_path">The path to the required mailbox.</param>
		/// <returns></returns>
		private async Task<ClientResult> SelectMailboxAsync(string mailbox_path)
		{
			// A null, empty or blank path selects the default mailbox.
			if (string.IsNullOrWhiteSpace(mailbox_path))
			{
				mailbox_path = DEFAULT_MAILBOX;
			}

			// Runs outside the try below, so an exception from the LIST call reaches the caller
			// instead of being returned as an error.
			mailbox_path = await FixMailboxPathSeparatorAsync(mailbox_path).ConfigureAwait(continueOnCapturedContext: false);			

			_logger.LogInformation($"Selecting the IMAP mailbox: " + mailbox_path);

			try
			{
				_logger.LogInformation($"Listing IMAP mailboxes");

				if (await Task.Run(() => _imapConnection.SelectMailbox(mailbox_path)).ConfigureAwait(continueOnCapturedContext: false))   // Thread blocking so force into thread and await on it
				{
					return ClientResult.Ok();
				}
				else
				{
					return ClientResult.Error("Unable to select mailbox - " + _imapConnection.LastErrorText);
				}
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
				return ClientResult.Error( ex.Message);
			}
		}


		/// <summary>
		/// Gets a list of mailboxes from the IMAP server.
		/// </summary>
		/// <returns>A list of mailbox names.</returns>
		internal async Task<ClientResult<List<string>>> GetMailboxesAsync()
		{
			List<string> mailbox_names = new List<string>();

			try
			{
				_logger.LogInformation($"Listing IMAP mailboxes");

				using (var mailboxes = await Task.Run(() => _imapConnection.ListMailboxes("", "")).ConfigureAwait(continueOnCapturedContext: false))      // Thread blocking so force into thread and await on it
				{
					if (mailboxes != null)
					{
						for (int i = 0; i < mailboxes.Count; i++)
						{
							var mailbox_name = mailboxes.GetName(i);
							mailbox_names.Add(mailbox_name);
						}
					}

					return ClientResult.Ok(mailbox_names);
				}
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
				return ClientResult<List<string>>.Error(ex.Message);
			}
		}

		/// <summary>
		/// Gets the list of mailboxes on the server - but return them as a list of folders instead
		/// </summary>
		/// <param name="search_path"></param>
		/// <param name="wildcard"></param>
		/// <returns></returns>
		internal async Task<ClientResult<List<string>>> GetMailboxesAndFoldersAsync(string search_path = "", string wildcard = "*")
		{
			List<string> folder_names = new List<string>();

			// Search for folders beginning with 'optional search_path' and ending with 'optional wildcard pattern'
			_logger.LogInformation($"Listing IMAP mailbox subfolders: SearchPath='{search_path}'");

			// Unlike GetMailboxesAsync, exceptions here are not caught and reach the caller, and
			// the returned object is not disposed.
			var mailboxes = await Task.Run(() => _imapConnection.ListMailboxes(search_path, wildcard)).ConfigureAwait(continueOnCapturedContext: false);      // Thread blocking so force into thread and await on it

			if (mailboxes != null)
			{
				var imap_separator = _imapConnection.SeparatorChar;

				for (int i = 0; i < mailboxes.Count; i++)
				{
					// Only show leaf folders e.g. named which can contain emails
					// Exclude folders with names that contain other folders e.g. folders which can't contain emails
					if (mailboxes.IsSelectable(i))
					{
						var folder_name = mailboxes.GetName(i);
						// Reverse of the mapping in FixMailboxPathSeparatorAsync, so names
						// returned here can be passed back to select, move or append and be
						// converted again. A name such as "A.B" on a '.' server comes back as
						// "A/B".
						folder_name = folder_name.Replace(imap_separator, PATH_SEPARATOR.ToString()).Trim(PATH_SEPARATOR);
						folder_names.Add(folder_name);
					}
				}
			}
			else
			{
				return ClientResult<List<string>>.Error("List IMAP mailbox subfolders failed - " + _imapConnection.LastErrorText);
			}
			
			return ClientResult.Ok(folder_names);
		}

		/// <summary>
		/// Download the specified list of emails from the server with specified download options. 
		/// Similar to calling DownloadAvailableEmails but emails are NOT checked against customer specifications.
		/// </summary>
		/// <param name="email_items">A list of EmailItems to download</param>
		/// <param name="download_options">Email download options</param>
		/// <param name="output_folder">Path to folder to write downloaded files</param>
		/// <param name="context"></param>
		/// <returns>ClientResult containing the output file paths and index file paths if successful;</returns>
		public async Task<ClientResult<ImportItems>> DownloadEmailsAsync(EmailItem[] email_items, EmailDownloadOptions download_options,
			string output_folder, IContext context)
		{
			List<string> temp_output_file_paths = new List<string>();
			List<string> temp_index_file_paths = new List<string>();

			// Create task to support progress monitor
			using (var progress = context.ProgressItems.CreateItem("Downloading Email(s) ... Please Wait", status_max: email_items?.Length ?? 0))
			{
				try
				{
					if (email_items == null)
					{
						_logger.LogInformation($"No emails items specified for download");
						return ClientResult<ImportItems>.Error("No emails items specified for download");
					}

					// Open folder/mailbox
					var result = await SelectMailboxAsync(download_options.Mailbox).ConfigureAwait(continueOnCapturedContext: false);

					if (!result.Success)
					{
						_logger.LogWarning(result.ErrorMessage);
						return ClientResult<ImportItems>.Error(result.ErrorMessage);
					}

					int message_count = email_items?.Length ?? 0;

					if (message_count > 0)
					{
						// Download email message(s)
						_imapConnection.PeekMode = false;

						var total_bytes_downloaded = 0;
						for (int message_index = 0; message_index < message_count; message_index++)
						{
							// Get message using UID as per appropriate method for communicating with server
							using (var email_item = await Task.Run(() => _imapConnection.FetchSingle(email_items[message_index].Uid, true)).ConfigureAwait(continueOnCapturedContext: false))      // Thread blocking so force into thread and await on it
							{
								// A failed fetch is only logged and counted as progress; the loop
								// goes on and the result still reports success.
								if (email_item == null)
								{
									var status = $"Retrieve email {message_index + 1} of {message_count} failed";
									progress.Update(status, message_index + 1);
									_logger.LogWarning(status);
									_logger.LogWarning($"IMAP Error = " + _imapConnection.LastErrorText);
								}
								else if (IsEmailDeleted(email_item))
								{
									_logger.LogInformation($"Unable to download email with uid {email_items[message_index].Uid}. It appears this email has been registered by someone else.");
									progress.Complete("Download emails failed");
									return ClientResult<ImportItems>.Error($"Unable to download email with uid {email_items[message_index].Uid}. It appears this email has been registered by someone else.");
								}
								else
								{
									total_bytes_downloaded += email_item.Size;

									string status = $"Downloading email {message_index + 1} of {message_count}";
									_logger.LogInformation(status);
									progress.StatusMessage = status;

									// Each message file may contain one or more e-mail attachment files which are processed below

									// Pass email through the email processor for final processing
									var process_result = await ProcessEmailAsync(context, email_item, output_folder, download_options).ConfigureAwait(continueOnCapturedContext: false);

									if (process_result.Success)
									{
										if (process_result.Value.OutputFilePaths != null)
											temp_output_file_paths.AddRange(process_result.Value.OutputFilePaths);

										if (process_result.Value.IndexFilePaths != null)
											temp_index_file_paths.AddRange(process_result.Value.IndexFilePaths);

										status = $"Retrieved email {message_index + 1} of {message_count}";
										progress.Update(status, message_index + 1);
									}
									else
									{
										_logger.LogInformation("Download emails failed: " + process_result.ErrorMessage);
										progress.Complete("Download emails failed");

										return process_result;
									}
								}
							}
						}

						_logger.LogInformation("Total bytes downloaded = " + ByteFormatter.FormatValue(total_bytes_downloaded, ByteFormats.Auto));
						_logger.LogInformation($"IMAP server downloaded {message_count} emails");

						progress.Complete($"Download of {message_count} emails complete");
					}
					else
					{
						_logger.LogInformation($"No emails to download");

						progress.Complete($"No emails to download");
					}

					// Return successful result with list of output files and list of index files
					return ClientResult.Ok(new ImportItems() { OutputFilePaths = temp_output_file_paths, IndexFilePaths = temp_index_file_paths });
				}
				catch (Exception ex)
				{
					progress.Complete("Download emails failed");
					_logger.LogWarning(exception: ex, message: ex.ToString());
					return ClientResult<ImportItems>.Error(ex.Message);
				}
			}
		}

		/// <summary>
		/// Treats an email without a 'Date' header field as deleted.
		/// </summary>
		/// <param name="email"></param>
		/// <returns></returns>
		private bool IsEmailDeleted(Email email)
		{
			// A missing Date header is taken to mean the message is gone. A real message that
			// lacks a Date header is also rejected.
			if (email.GetHeaderField("Date") == null)
			{
				_logger.LogWarning("Get email header field 'Date' failed - " + email.LastErrorText);
				return true;
			}


			return false;
		}
		private async Task CopyEmailAsync(uint current_uidl, string target_mailbox_path)
		{
			target_mailbox_path = await FixMailboxPathSeparatorAsync(target_mailbox_path).ConfigureAwait(continueOnCapturedContext: false);

			// Copy message to specified mailbox and then remove from previous  mailbox
			_logger.LogInformation($"Moving email to mailbox: " + target_mailbox_path);

			// Move is done as copy plus delete: this copy leaves the original in place, and
			// ProcessEmailAsync deletes it afterwards. A failed copy throws, so the original is
			// not deleted.
			var result = await Task.Run(() => _imapConnection.Copy(current_uidl, true, target_mailbox_path)).ConfigureAwait(continueOnCapturedContext: false);     // Thread blocking so force into thread and await on it

			if (!result)
			{
				throw new Exception("Copy email to mailbox failed - " + _imapConnection.LastErrorText);
			}
		}

		private async Task DeleteEmailAsync(uint current_uidl)
		{
			// The flag is set by UID. Expunge then removes every message in the selected mailbox
			// flagged Deleted, including any flagged by other clients.
			var result = await Task.Run(() => _imapConnection.SetFlag(current_uidl, true, "Deleted", 1)).ConfigureAwait(continueOnCapturedContext: false); // Use of SetFlag provides marking for other IMAP commands to use / exclude the email including use in SearchAsync

			if (!result) 
				_logger.LogWarning($"Set 'Deleted' flag on email {current_uidl} failed - {_imapConnection.LastErrorText}");

			// Expunging removes and deletes the email
			result = await Task.Run(() =>_imapConnection.Expunge()).ConfigureAwait(continueOnCapturedContext: false);      // Thread blocking so force into thread and await on it

			if (!result)
				_logger.LogWarning("Expunge emails marked for deletion failed - " + _imapConnection.LastErrorText);
		}

		/// <summary>
		/// This function only downloads the emails. The way of dealing with email depends on the mode it is set to
		/// 
		/// poll mode - "Looking in an inbox to see if any new emails have arrived:"
		/// </summary>
		/// <returns></returns>
		public async Task<ClientResult<ImportItems>> DownloadAvailableEmailsAsync(EmailDownloadOptions download_options, string output_folder, IContext context, CancellationToken cancellation_token)
		{
			List<string> temp_output_file_paths = new List<string>();
			List<string> temp_index_file_paths = new List<string>();

			// Create task to support progress monitor
			using (var progress = context.ProgressItems.CreateItem("Downloading Email(s) ... Please Wait", status_max: 1, status_text: "Checking for unread emails"))
			{
				try
				{
					// Open folder/mailbox
					var result = await SelectMailboxAsync(download_options.Mailbox).ConfigureAwait(continueOnCapturedContext: false);

					if (!result.Success)
					{
						_logger.LogWarning(result.ErrorMessage);
						return ClientResult<ImportItems>.Error(result.ErrorMessage);
					}

					// Download email message(s)

					// Get all undeleted messages
					var set = await Task.Run(() => _imapConnection.Search("UNDELETED", true)).ConfigureAwait(continueOnCapturedContext: false);       // Thread blocking so force into thread and await on it

					using (var message_set = set)
					{
						var message_count = message_set.Count;
						_logger.LogInformation($"IMAP server unread message count = {message_count}");

						if (message_count > 0)
						{
							// With peek mode off, each fetch sets the Seen flag on the server. The
							// search selects UNDELETED messages, not unseen ones, so already-read
							// messages are fetched again on each poll until they are deleted.
							_imapConnection.PeekMode = false;     // We set to false so emails are marked as read

							// Restrict mailbox to download_count_limit if non-zero
							if (download_options.DownloadCountLimit > 0 && message_count > download_options.DownloadCountLimit)
							{
								_logger.LogInformation($"Restricting download to {download_options.DownloadCountLimit} emails");
								message_count = download_options.DownloadCountLimit;
							}

							progress.StatusMax = message_count;

							var total_bytes_downloaded = 0;
							for (int message_index = 0; message_index < message_count; message_index++)
							{
								// Checked once per message, so cancellation takes effect between
								// fetches and not during a blocking server call. The exception is
								// rethrown below and not turned into an error result.
								cancellation_token.ThrowIfCancellationRequested();

								// Get email message using UID as per appropriate method for communicating with server
								_logger.LogInformation($"Downloading email {message_index + 1} of {message_count}");

								using (var email = await Task.Run( () => _imapConnection.FetchSingle(message_set.GetId(message_index), true)).ConfigureAwait(continueOnCapturedContext: false))		// Thread blocking so force into thread and await on it
								{
									if (email == null)
									{
										var status = $"Retrieve email {message_index + 1} of {message_count} failed";
										progress.Update(status, message_index + 1);
										_logger.LogWarning(status);
										_logger.LogWarning($"IMAP Error = " + _imapConnection.LastErrorText);
									}
									else
									{
										// A plain int, so the running total overflows past about 2
										// GB of mail in one call.
										total_bytes_downloaded += email.Size;

										// Messages that fail the filter are still fetched with
										// peek mode off, so they are marked read but are not moved
										// or deleted.
										if (ImapUtil.CanProcessEmail(context, _imapConnection, email, download_options))
										{
											// Each message file may contain one or more e-mail attachment files to be processed

											// Pass email through the email processor for final processing
											var process_result = await ProcessEmailAsync(context, email, output_folder, download_options).ConfigureAwait(continueOnCapturedContext: false);

											if (process_result.Success)
											{
												if (process_result.Value.OutputFilePaths != null)
													temp_output_file_paths.AddRange(process_result.Value.OutputFilePaths);

												if (process_result.Value.IndexFilePaths != null)
													temp_index_file_paths.AddRange(process_result.Value.IndexFilePaths);

												var status = $"Retrieved email {message_index + 1} of {message_count}";
												progress.Update(status, message_index + 1);
											}
											else
											{
												_logger.LogInformation("Download emails failed: " + process_result.ErrorMessage);
												// Stops at the first processing failure; files and
												// server-side moves or deletes from earlier messages
												// in this run are kept, but their paths are not
												// returned to the caller.
												progress.Complete("Download emails failed");

												return process_result;
											}
										}
										else
										{
											var status = $"Skipped email {message_index + 1} of {message_count}";
											_logger.LogInformation(status);
											progress.Update(status, message_index + 1);
										}
									}
								}
							}

							_logger.LogInformation("Total bytes downloaded = " + ByteFormatter.FormatValue(total_bytes_downloaded, ByteFormats.Auto));
							_logger.LogInformation($"IMAP server downloaded {message_count} emails");
							progress.Complete($"Download of {message_count} emails complete");
						}
						else
						{
							_logger.LogInformation("No emails found for download");
							progress.Complete("No emails to download");
						}
					}

					// Return successful result with list of output files and list of index files
					return ClientResult.Ok(new ImportItems() { OutputFilePaths = temp_output_file_paths, IndexFilePaths = temp_index_file_paths });
				}
				catch (OperationCanceledException)
				{
					throw;
				}
				catch (Exception ex)
				{
					progress.Complete("Download emails failed");
					_logger.LogWarning(exception: ex, message: ex.ToString());
					return ClientResult<ImportItems>.Error(ex.Message);
				}
			}
		}

		/// <summary>
		/// Get list of available emails
		/// </summary>
		/// <param name="context"></param>
		/// <param name="download_options"></param>
		/// <param name="cancel_token"></param>
		/// <returns></returns>
		public async Task<ClientResult<List<EmailItem>>> GetAvailableEmailsAsync(IContext context, EmailDownloadOptions download_options, CancellationToken cancel_token)
		{
			List<EmailItem> available_emails = new List<EmailItem>();

			try
			{
				// Open folder/mailbox
				var select_result = await SelectMailboxAsync(download_options.Mailbox).ConfigureAwait(continueOnCapturedContext: false);

				if (!select_result.Success)
				{
					_logger.LogWarning(select_result.ErrorMessage);
					return ClientResult<List<EmailItem>>.Error(select_result.ErrorMessage);
				}

				// Get list of available emails

				// Don't mark the email as delivered even though an email message processor is used
				var previous_peek_mode_flag = _imapConnection.PeekMode;
				// Peek mode and attachment download are saved and restored in nested finally
				// blocks, so listing never marks messages read and never leaves the session
				// changed for later downloads, even on cancellation or error.
				_imapConnection.PeekMode = true;

				try
				{
					// Avoid auto download of attachments just for listing them, we don't want to overflow the system
					var previous_download_attachments_flag = _imapConnection.AutoDownloadAttachments;
					_imapConnection.AutoDownloadAttachments = false;

					try
					{
						// Get all undeleted messages
						var search_result = await Task.Run(() => _imapConnection.Search("UNDELETED", true)).ConfigureAwait(continueOnCapturedContext: false);		// Thread blocking so force into thread and await on it
						
						using (var message_set = search_result)
						{
							// Check for cancel in case 'imapConnection.Search' was cancelled due to invalid connection settings which could
							// block user for a long time
							cancel_token.ThrowIfCancellationRequested();

							// Download and output individual messages to files
							var message_count = message_set.Count;
							_logger.LogInformation($"IMAP message count = {message_count}");

							// Restrict mailbox to download_count_limit if non-zero
							if (download_options.DownloadCountLimit > 0 && message_count > download_options.DownloadCountLimit)
							{
								_logger.LogInformation($"Restricting query to {download_options.DownloadCountLimit} emails");
								message_count = download_options.DownloadCountLimit;
							}

							// Track size of all emails we process here
							var total_bytes_downloaded = 0;
							for (int message_index = 0; message_index < message_count; message_index++)
							{
								cancel_token.ThrowIfCancellationRequested();

								// Fetching by UID (fetching a message given its UID).
								// Fetch does NOT set seen flag and OK to use here as we just want the uidl and attachment count
								using (var email_message = await Task.Run(() => _imapConnection.FetchSingle(message_set.GetId(message_index), true)).ConfigureAwait(continueOnCapturedContext: false))       // Thread blocking so force into thread and await on it
								{
									if (email_message == null)
									{
										_logger.LogWarning($"Fetch email {message_index + 1} of {message_count} failed");
										_logger.LogWarning($"IMAP Error = " + _imapConnection.LastErrorText);
										continue;
									}

									total_bytes_downloaded += email_message.Size;

									if (ImapUtil.CanProcessEmail(context, _imapConnection, email_message, download_options))
									{
										var email_item = new EmailItem
										{
											Uid = email_message.GetImapUid(),
											Subject = email_message.Subject,
											From = email_message.From,
                                            Received = email_message.GetDt().AsLocalDateTime(),
                                            NumAttachments = _imapConnection.GetMailNumAttach(email_message),
											SizeInBytes = GetEmailSizeFromHeader(email_message)
										};

										// Prioritise HTML body of email is present
										if (email_message.HasHtmlBody())
										{
											email_item.BodyText = email_message.GetHtmlBody();
											email_item.UseHTMLFormat = true;
										}
										else
										{
											email_item.BodyText = email_message.GetPlainTextBody();
											email_item.UseHTMLFormat = false;
										}

										available_emails.Add(email_item);
									}
									else
									{
										_logger.LogInformation($"Skipping email {message_index + 1} of {message_count}");
									}
								}
							}

							_logger.LogInformation("Total bytes downloaded = " + ByteFormatter.FormatValue(total_bytes_downloaded, ByteFormats.Auto));
						}
					}
					finally
					{
						_imapConnection.AutoDownloadAttachments = previous_download_attachments_flag;
					}
				}
				finally
				{
					_imapConnection.PeekMode = previous_peek_mode_flag;
				}

				return ClientResult.Ok(available_emails);
			}
			catch (OperationCanceledException)
			{
				_logger.LogInformation("GetAvailableEmailsAsync cancelled");
				throw;
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
				return ClientResult<List<EmailItem>>.Error(ex.Message);
			}
		}

		/// <summary>
		/// Adds each attachment size to the message size. With AutoDownloadAttachments off these
		/// sizes come from the server's metadata, not from downloaded content.
		/// </summary>
		private int GetEmailSizeFromHeader(Email email_message)
		{
			var email_size = email_message.Size;

			// Get number of attachments
			var num_attachments = _imapConnection.GetMailNumAttach(email_message);
			for (var attach_index = 0; attach_index < num_attachments; attach_index++)
			{
				email_size += _imapConnection.GetMailAttachSize(email_message, attach_index);
			}

			return email_size;
		}

		/// <summary>
		/// Any exception from the status check is read as "not connected", so ConnectAsync will
		/// reconnect instead of failing.
		/// </summary>
		private bool IsConnected()
		{
			var is_connected = false;

			try
			{
				if (_imapConnection != null)
				{
					_logger.LogDebug("Checking IMAP connection status");
					is_connected = _imapConnection.IsConnected();
				}
			}
			catch 
			{
				// Indicates no connection
			}

			return is_connected;
		}

		/// <summary>
		/// Processes an email
		/// </summary>
		/// <param name="email_message"></param>
		/// <returns></returns>
		private async Task<ClientResult<ImportItems>> ProcessEmailAsync(IContext context, Email email_message, string output_folder_path, EmailDownloadOptions download_options)
		{
			// OK for download - write email file else perform other actions
			var discard_files = true;

			ImportItems import_items = null;
			try
			{
				// Pull out details BEFORE moving as some operations such as Copy will change the UIDL of an email
				var email_uidl = email_message.GetImapUid();

				// Pass email to the email processor which may apply a filter to the email and output selected email parts and/or attachments (mail_id)
				var process_result = await ImapUtil.ProcessEmailAsync(context, email_message, email_uidl.ToString(), output_folder_path, download_options).ConfigureAwait(continueOnCapturedContext: false);
				var client_result = process_result.Item1;
				// Captured before the success check so the finally block can remove files written
				// by a partly failed run, even when the helper reported an error.
				import_items = process_result.Item2;

				if (client_result.Success)
				{
					// Move to folder/mailbox if required using Copy before deleting the original email
					// IE. Move the email, make a copy and then delete the original
					if (!string.IsNullOrEmpty(download_options.MoveToMailbox))
					{
						await CopyEmailAsync(email_uidl, download_options.MoveToMailbox).ConfigureAwait(continueOnCapturedContext: false);
					}

					// Delete incoming email
					_logger.LogDebug($"Deleting email from mailbox");
					await DeleteEmailAsync(email_uidl).ConfigureAwait(continueOnCapturedContext: false);

					// Don't delete, email was successfully processed
					discard_files = false;

					return ClientResult.Ok(import_items);
				}
				else
				{
					return client_result.AsType<ImportItems>();
				}
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
				return ClientResult<ImportItems>.Error(ex.Message);
			}
			finally
			{
				// Runs on error results and exceptions alike, as long as the helper produced an
				// ImportItems. Both path lists are assumed non-null here.
				if (discard_files && import_items != null)
				{
					_logger.LogWarning("Deleting files from failed email download");

					var file_deleter = new LoggedSafeFileDeleter(_logger);
                    import_items.OutputFilePaths.ForEach(file => file_deleter.Delete(file));
                    import_items.IndexFilePaths.ForEach(file => file_deleter.Delete(file));
				}
			}
		}
		
		/// <summary>
		/// Appends and EML file (RFC2822 format) to an IMAP mailbox. This method can be used to copy new messages to an IMAP mailbox.
		/// </summary>
		/// <param name="eml_file_path"></param>
		/// <param name="mailbox_path"></param>
		/// <returns></returns>
		public async Task<ClientResult> AppendEmlToMailboxAsync(string eml_file_path, string mailbox_path)
		{
			try
			{
				using (var email = new Email())
				{
					_logger.LogInformation($"Loading document as EML '{eml_file_path}'");
					if (!email.LoadEml(eml_file_path))
					{
						_logger.LogWarning($"Load EML file failed. Error={email.LastErrorText}");
						return ClientResult.Error($"Load EML file failed. Error={email.LastErrorText}");
					}

					// Passing the mailbox to AppendMail means the currently selected mailbox is
					// left unchanged.
					mailbox_path = await FixMailboxPathSeparatorAsync(mailbox_path).ConfigureAwait(continueOnCapturedContext: false);

					_logger.LogInformation($"Appending email to mailbox: " + mailbox_path);

					// Passing the mailbox_path means we don't have to 'Select' the required mailbox first
					var append_result = await Task.Run(() => _imapConnection.AppendMail(mailbox_path, email)).ConfigureAwait(continueOnCapturedContext: false); 

					if (append_result)
					{
						_logger.LogInformation("Email successfully appended to mailbox");

						return ClientResult.Ok();
					}
					else
					{
						_logger.LogWarning("Append email to mailbox failed - " + _imapConnection.LastErrorText);
						return ClientResult.Error("Append email to mailbox failed - " + _imapConnection.LastErrorText);
					}
				}
			}
			catch (Exception ex)
			{
				_logger.LogWarning(exception: ex, message: ex.ToString());
				return ClientResult.Error("Append email to mailbox exception. Error=" + ex.Message);
			}
		}

		/// <summary>
		/// Dispose of underlying resources. Should close connection automatically.
		/// </summary>
		public void Dispose()
		{ 
			try
			{
				if (_imapConnection != null)
				{
					_logger.LogDebug($"Disposing ImapSession");
					// Errors while disposing are logged and not rethrown, so Dispose never throws.
					_imapConnection.Dispose();
				}
			}
			catch (Exception e)
			{
				_logger.LogWarning(exception: e, message: e.ToString());
			}
		}
	}
}
