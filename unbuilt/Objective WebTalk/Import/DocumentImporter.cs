/*
 * Imports documents from an Objective server. It runs a search built from text and metadata
 * queries, downloads each hit into a target folder, writes the hit's inspected metadata to a
 * sibling XML file, and updates catalogue fields on the server depending on the outcome.
 * ImportDocuments drives the flow under a progress item, calling SearchForImportDocuments once and
 * then ImportDocumentSearchResult for each result. Search variables are shared state: their
 * before-search modifiers run inside the search before query placeholders are filled from them,
 * and their after-search modifiers run only when the search returned fewer hits than the maximum.
 * Three consecutive document failures or a user cancel end the import early.
 */
#region Using


using PriraTor.Connectors.ObjectiveWebTalk.Library;
using PriraTor.Connectors.ObjectiveWebTalk.Library.DataTypes;
using PriraTor.Connectors.ObjectiveWebTalk.WebTalk.Search;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Data;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
	internal static class DocumentImporter
	{
		/// <summary>
		/// Buffer size for both the metadata FileStream and the StreamWriter that writes the XML.
		/// </summary>
		const int DEFAULT_BUFFER_SIZE = 4096;

		///--------------------------------------------------------------------------------
		/// <param name="client">The Objective client.</param>
		///-----------------------------------------------------------------------------
		public static IEnumerable<ObjectInfo> SearchForImportDocuments(IContext context, ObjectiveClient client, string text_query, string metadata_query, int max_results, IEnumerable<SearchVariable> search_variables)
		{
			// Attributes requested for each hit; they are sent as one comma-separated string,
			// "name,idObject,...".
			var wanted_attributes = new List<string>();
			{
				wanted_attributes.Add("name");
				wanted_attributes.Add("idObject");
				wanted_attributes.Add("idVersionCurrent");
				wanted_attributes.Add("typeFileVersCurr");
				wanted_attributes.Add("numBytesFile");
			}

			searchRequest request = new searchRequest();
			request.searchInput = new searchRequestSearchInput();

			searchRequestSearchInputSearchInfo search_info = new searchRequestSearchInputSearchInfo();
			// Restricts the search to document objects.
			search_info.objectTypes = new string[] { "document" };
			search_info.attributes = string.Join(",", wanted_attributes);

			request.searchInput.searchInfo = search_info;

			context.LogDebugMessage(LogLevel.TRACE, "Applying before search modifiers to search variables");

			// Modifiers run before placeholder replacement, so the queries see the shifted values.
			// ToList keeps the same SearchVariable references, so the caller's instances carry the
			// new Value afterwards.
			search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.BeforeSearch));

			if (!string.IsNullOrEmpty(text_query))
			{
				// Placeholders such as <<Name>> are filled from the search variables first, then
				// from the context. An empty query leaves textQuery unset.
				text_query = ReplaceQueryPlaceholders(context, text_query, search_variables);

				context.LogDebugMessage(LogLevel.DEBUG, $"Setting text query = {text_query}");

				search_info.textQuery = text_query;
			}

			if (!string.IsNullOrEmpty(metadata_query))
			{
				metadata_query = ReplaceQueryPlaceholders(context, metadata_query, search_variables);

				context.LogDebugMessage(LogLevel.DEBUG, $"Parsing metadata query = {metadata_query}");

				// The metadata query is parsed into the request's structured form only after
				// placeholders are substituted.
				search_info.metadataQuery = MetadataQueryParser.Parse(metadata_query);
			}

			context.LogDebugMessage(LogLevel.DEBUG, $"Setting Max Results = {max_results}");

			search_info.numResults = max_results;
			// The Specified flag follows the XML-serializer pattern for optional values;
			// numResults is emitted only when it is true.
			search_info.numResultsSpecified = true;

			return client.SearchObjects(request).NonNull<ObjectInfo>();
		}

		/// <summary>
		/// Returns PRIRATOR_SYSTEM_FAIL after three failures in a row and PRIRATOR_USER_ABORT on
		/// cancel. Otherwise it returns PRIRATOR_SYSTEM_SUCCESS, including when the search finds
		/// nothing.
		/// </summary>
		public static ActionResult ImportDocuments(IContext context, ObjectiveSession session, string target_folder, string text_query, string metadata_query, int max_results, IEnumerable<SearchVariable> search_variables, IEnumerable<CatalogueField> update_catalogue_fields_on_success, IEnumerable<CatalogueField> update_catalogue_fields_on_error)
		{
			using (IProgressItem progress_item = context.ProgressItems.CreateItem("Importing from Objective", "Search for documents", 100, 0, context.OwnerWindow))
			{
				var client = new ObjectiveClient(session, context);

				IEnumerable<ObjectInfo> results = SearchForImportDocuments(context, client, text_query, metadata_query, max_results, search_variables);

				if (results.Any() == true)
				{
					context.LogDebugMessage(LogLevel.DEBUG, $"Number of results = {results.Count()}");

					// One step per document plus one, and document i reports step i + 1. For
					// example, 5 results give a maximum of 6 and steps 1 to 5.
					progress_item.StatusMax = results.Count() + 1;

					int failure_count = 0;

					// The loop stops at the end of the list, on a user cancel, or once
					// failure_count reaches 3.
					for (int i = 0; (i < results.Count()) && (failure_count < 3) && !progress_item.UserCancelled; i++)
					{
						progress_item.Update($"Downloading document {i + 1} of {results.Count()}", i + 1);

						if (ImportDocumentSearchResult(context, target_folder, update_catalogue_fields_on_success, update_catalogue_fields_on_error, progress_item, client, results.ElementAt(i)) == false)
						{
							++failure_count;
						}
						else
						{
							// A success resets the count, so only three consecutive failures
							// abort. For example, the sequence fail, fail, succeed, fail keeps
							// going with a count of 1.
							failure_count = 0;
						}
					}

					// This is checked before cancellation, so if the third failure coincides with
					// a cancel the result is a failure rather than an abort.
					if (failure_count >= 3)
					{
						context.LogDebugMessage(LogLevel.DEBUG, $"Failed to download several documents");

						progress_item.Complete($"Import documents failed");

						return ActionResult.PRIRATOR_SYSTEM_FAIL;
					}

					if (progress_item.UserCancelled)
					{
						context.LogDebugMessage(LogLevel.DEBUG, $"User cancelled import documents");

						progress_item.Complete($"Import documents cancelled");

						return ActionResult.PRIRATOR_USER_ABORT;
					}
				}
				else
				{
					context.LogDebugMessage(LogLevel.DEBUG, $"No results found");
				}

				// A full page may mean more matches remain, so the variables keep their values.
				// For example, max_results 50 with 50 hits skips the after-search modifiers, while
				// 49 hits applies them.
				if (results.Count() < max_results)
				{
					context.LogDebugMessage(LogLevel.DEBUG, $"Applying after search modifiers to search variables");

					search_variables.ToList().ForEach(i => i.ApplyModifier(context, ModifierTypes.AfterSearch));
				}
				else
				{
					context.LogDebugMessage(LogLevel.DEBUG, $"Not updating search variables as more documents might be available");
				}

				progress_item.Complete($"Download completed");

				return ActionResult.PRIRATOR_SYSTEM_SUCCESS;
			}
		}
		
		///--------------------------------------------------------------------------------
		/// <summary>
		///	@param update_catalogue_fields_on_error
		///	Can be null
		/// </summary>
		///-----------------------------------------------------------------------------
		static bool ImportDocumentSearchResult(IContext context, string target_folder, IEnumerable<CatalogueField> update_catalogue_fields_on_success, IEnumerable<CatalogueField> update_catalogue_fields_on_error, IProgressItem progress_item, ObjectiveClient client, ObjectInfo document_info)
		{
			// Returns true only if the download, the on-success update and the XML write all
			// succeed. A cancel between steps skips the rest without clearing success, but the
			// files are still deleted. Exceptions are logged and become false.
			bool success = true;

			var version = document_info.Version;

			context.LogDebugMessage(LogLevel.DEBUG, $"Found document: Id='{document_info.Id}' VersionNumber='{version.Id}' VersionLabel='{version.Label}' Name='{document_info.Name}'");

			try
			{
				// The name has no extension: Id 42 with version Id 7 gives "42_v7". The extension
				// is read later from the stream that DownloadDocument opens.
				var target_file_name = $"{document_info.Id}_v{version.Id}";

				FileStream target_file_stream;

				// On success this method owns target_file_stream, and the finally block below
				// disposes it on every path.
				if ((success = client.DownloadDocument(context.ProgressItems, context.OwnerWindow, document_info.Id, version.Label, version.FileSize, target_folder, target_file_name, out target_file_stream)))
				{
					try
					{
						if (success && !progress_item.UserCancelled)
						{
							context.LogDebugMessage(LogLevel.DEBUG, $"Updating metadata of object {document_info.Id}");

							// The on-success fields are written before the inspect call, so the
							// XML comes from an inspect made after this update. A false result
							// here skips the XML.
							success = client.UpdateMetadata(context, document_info.Id, update_catalogue_fields_on_success);
						}

						if (success && !progress_item.UserCancelled)
						{
							context.LogDebugMessage(LogLevel.DEBUG, $"Inspecting document {document_info.Id}");

							var inspect_response = client.InspectDocument(document_info.Id, true, true);

							// The XML file type becomes the downloaded file's extension without
							// its dot, so "42_v7.pdf" gives "pdf".
							inspect_response.Version.FileType = Path.GetExtension(target_file_stream.Name).TrimStart(new char[] { '.' });

							// The XML sits beside the document with the same base name, and
							// FileMode.Create overwrites an existing one.
							var metadata_file_name = Path.ChangeExtension(target_file_stream.Name, ".xml");

							using (FileStream metadata_file_stream = new FileStream(metadata_file_name, FileMode.Create, System.Security.AccessControl.FileSystemRights.ReadData | System.Security.AccessControl.FileSystemRights.WriteData | System.Security.AccessControl.FileSystemRights.AppendData | System.Security.AccessControl.FileSystemRights.ReadExtendedAttributes | System.Security.AccessControl.FileSystemRights.WriteExtendedAttributes | System.Security.AccessControl.FileSystemRights.ReadAttributes | System.Security.AccessControl.FileSystemRights.WriteAttributes | System.Security.AccessControl.FileSystemRights.Delete | System.Security.AccessControl.FileSystemRights.ReadPermissions, FileShare.None, DEFAULT_BUFFER_SIZE, FileOptions.None))
							{
								try
								{
									context.LogDebugMessage(LogLevel.DEBUG, $"Writing document metadata to XML '{metadata_file_name}'");

									WriteDocumentFieldsToXml(context, inspect_response, metadata_file_stream);
								}
								catch (Exception ex)
								{
									context.LogException(LogLevel.ERROR, ex, false);

									success = false;
								}
								finally
								{
									// A failed write or a cancel marks the partial XML for
									// deletion when the using block closes it.
									if (!success || progress_item.UserCancelled)
									{
										FileSystemUtil.SetStreamToBeDeletedOnClose(context, metadata_file_stream);
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						context.LogException(LogLevel.ERROR, ex, false);

						success = false;
					}
					finally
					{
						// The document is likewise deleted on failure or cancel, including when
						// only the metadata update or the XML step failed, so no document is kept
						// without its XML.
						if (!success || progress_item.UserCancelled)
						{
							FileSystemUtil.SetStreamToBeDeletedOnClose(context, target_file_stream);
						}

						target_file_stream.Dispose();
					}
				}
				else
				{
					// Require a different set of metadata on error

					if ((update_catalogue_fields_on_error != null) && update_catalogue_fields_on_error.Any())
					{
						try
						{
							context.LogDebugMessage(LogLevel.DEBUG, $"Updating metadata on failed document. Id={document_info.Id}");

							// The download already failed, so the document stays a failure
							// whatever the on-error update returns, and any exception here is only logged.
							client.UpdateMetadata(context, document_info.Id, update_catalogue_fields_on_error);
						}
						catch (Exception ex)
						{
							context.LogException(LogLevel.ERROR, ex, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions from the download call land here and are logged rather than rethrown,
				// so one bad document counts as a failure instead of ending the import.
				context.LogException(LogLevel.ERROR, ex, false);

				success = false;
			}

			return success;
		}

		///--------------------------------------------------------------------------------
		/// <summary>
		/// Replace placeholders in metadata and query
		///
		///	Local      - Variable on the form <<SearchVariable1>>...<<ModifierVariable2>>, case-insensitive
		///	Connector  - Placeholders supported by group connector
		///
		/// </summary>
		///-----------------------------------------------------------------------------
		private static string ReplaceQueryPlaceholders(IContext context, string query_text, IEnumerable<SearchVariable> search_variables)
		{
			context.LogDebugMessage(LogLevel.DEBUG, $"Replacing placeholders in query = '{query_text}'");

			// [^>]+ stops at the first ">", so in "date > <<From>>" only "<<From>>" is replaced.
			// "<<>>" is not matched, because at least one character is required.
			return Regex.Replace(query_text.NonNull(), "<<[^>]+>>", delegate(Match match)
			{
				return GetQueryPlaceholderValue(context, search_variables, match.Value);
			});
		}

		///--------------------------------------------------------------------------------
		/// <summary>
		/// First replace with SearchVariables and then with PriraTor placeholders
		/// </summary>
		///-----------------------------------------------------------------------------
		private static string GetQueryPlaceholderValue(IContext context, IEnumerable<SearchVariable> search_variables, string placeholder_text)
		{
			// Names are compared case-insensitively in the current culture, so "<<from>>" matches
			// a variable named From. With duplicate names, the first one in the sequence wins.
			foreach (var variable in search_variables)
			{
				if (string.Equals(placeholder_text, $"<<{variable.Name}>>", StringComparison.CurrentCultureIgnoreCase))
				{
					return variable.Value;
				}
			}

			// Text matching no variable goes to the context's placeholder handling, brackets
			// included.
			return context.ReplacePlaceholders(placeholder_text);
		}

		/// The "document" element contains eight child elements called
		/// "id", "name", "version", "versionId", "versionLabel",
		/// "status", "fileType", and "fileSize".
		///
		///   XML ELEMENTS:
		///   ------------
		///   id			: object ID
		///   name		: object name
		///   version	: the version number
		///   versionId	: the version ID
		///   versionLabel	: the version label
		///   status	: the version status
		///   fileType	: extension of the file for that version
		///   fileSize	: size of the file for that version
		///   catalogues	: a container element for the catalogues within a document's metadata
		///   fields	: a container element for the catalogue fields within a catalogue
		///   field		: each field value
		///   keyword    : each keyword belonging to the object
		///   link       : each link for the object
		internal static void WriteDocumentFieldsToXml(IContext context, ObjectInfo document_metadata, FileStream file_stream)
		{
			// The tree is built in memory, and nothing reaches the stream until every node exists.
			var xml_doc = new SimpleXmlDocument(context);
			var xml_document = xml_doc.CreateDefaultDocumentNode("document");

			// After the eight leaf elements come the catalogues, keywords and links containers,
			// which are written even when they have no entries.
			xml_document.AppendChildNodeWithText("id", document_metadata.Id);
			xml_document.AppendChildNodeWithText("name", document_metadata.Name);
			xml_document.AppendChildNodeWithText("version", document_metadata.Version.Number);
			xml_document.AppendChildNodeWithText("versionId", document_metadata.Version.Id);
			xml_document.AppendChildNodeWithText("versionLabel", document_metadata.Version.Label);
			xml_document.AppendChildNodeWithText("status", document_metadata.Version.Status);
			xml_document.AppendChildNodeWithText("fileType", document_metadata.Version.FileType);
			xml_document.AppendChildNodeWithText("fileSize", document_metadata.Version.FileSize.ToString());

			var catalogues = xml_document.AppendChildNode("catalogues");

			// Nesting is catalogues > catalogue(id, fields > field(id, name, value)).
			foreach (var catalogue_info in document_metadata.Catalogues.NonNull())
			{
				var catalogue = catalogues.AppendChildNode("catalogue");
				{
					catalogue.AppendChildNodeWithText("id", catalogue_info.Id);

					var fields = catalogue.AppendChildNode("fields");
					{
						foreach (var field_info in catalogue_info.Fields.NonNull())
						{
							var field = fields.AppendChildNode("field");
							{
								field.AppendChildNodeWithText("id", field_info.Id);
								field.AppendChildNodeWithText("name", field_info.Name);
								field.AppendChildNodeWithText("value", field_info.Value);
							}
						}
					}
				}
			}

			var keywords = xml_document.AppendChildNode("keywords");
			{
				foreach (KeywordInfo keyword in document_metadata.Keywords.NonNull())
				{
					var keyword_node = keywords.AppendChildNode("keyword");
					{
						keyword_node.AppendChildNodeWithText("id", keyword.Id);
						keyword_node.AppendChildNodeWithText("name", keyword.Name);
					}
				}
			}

			var links = xml_document.AppendChildNode("links");
			{
				foreach (LinkInfo link in document_metadata.Links.NonNull())
				{
					var link_node = links.AppendChildNode("link");
					{
						link_node.AppendChildNodeWithText("name", link.Name);
						link_node.AppendChildNodeWithText("targetId", link.TargetId);
						link_node.AppendChildNodeWithText("linkType", link.LinkType);
						link_node.AppendChildNodeWithText("comments", link.Comments);
					}
				}
			}

			// Because leaveOpen is true, disposing the writer flushes the text but leaves
			// file_stream open for the caller, which still marks it for deletion and disposes it.
			// Encoding.UTF8 writes a byte-order mark first.
			using (TextWriter text_writer = new StreamWriter(file_stream, Encoding.UTF8, DEFAULT_BUFFER_SIZE, true))
			{
				xml_doc.Save(text_writer, true);
			}
		}
	} // DocumentImporter Class
} // PriraTor.Connectors.ObjectiveWebTalk.Import Namespace
