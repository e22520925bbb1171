/*
 * Declares the enums, logging delegates and interfaces through which the DocuShare library talks
 * to a server. IWebClient is the central contract: Connect takes ConnectionParams and reports a
 * ConnectStatus, and the other members browse, search, create, download and amend collections and
 * files, most of them returning a WebClientResult that wraps the payload. IPooledConnection pairs
 * a client instance with the parameters it was opened with. Logging goes through two delegate
 * types that the client exposes as settable callbacks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using PriraTor.Connectors.DocuShare.Library.Models;
using PriraTor.Connectors.Sdk.Common.Setup;
using PriraTor.Connectors.Sdk.Common.Processing;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common.Setup.Forms;
using System.Windows.Forms.Design;

namespace PriraTor.Connectors.DocuShare.Library
{
	/// <summary>
	/// Passed to AmendFile as amend_type; its three values match the separate ReplaceFile,
	/// PrependFile and AppendFile members.
	/// </summary>
	public enum AmendAction
	{
		Replace,
		Prepend,
		Append
	}

	/// <summary>
	/// Returned by Connect; Success is the first member, so it is also the default value.
	/// </summary>
	public enum ConnectStatus
	{
		Success,
		Unauthorised,
		Forbidden,
		NotFound,
		Error
	}

	/// <summary>
	/// Internal, so only this assembly uses it; both properties are read-only, and being
	/// IDisposable lets a caller scope it with a using block.
	/// </summary>
	internal interface IPooledConnection : IDisposable
	{
		IWebClient Instance { get; }
		ConnectionParams Parameters { get; }
	}

	internal enum ProfileSearchFields
	{
		Name,
		Description,
		ObjectHandle,
		CustomProperty,
		ParentName
	}

	public enum PropertyTypes
	{
		Boolean,
		Currency,
		Date,
		Email,
		Float,
		Integer,
		Menu,
		String,
		Text,
		Url
	}
	
	public enum SearchFormReturnType
	{
		SelectedObjectOnly,
		SelectedObjectAndParent
	}

	/// <summary>
	/// The members are powers of two, so Collection | Document (value 3) asks for both kinds, while
	/// None (0) asks for neither.
	/// </summary>
	[Flags]
	public enum SearchTarget
	{
		None = 0,
		Collection = 1,
		Document = 2
	}

	public enum SearchTypes
	{
		Title,
		FileName,
		FileType,
		Content,
		Keywords,
		Owner,
		CreatedTime,
		ModifiedTime,
		Custom,
		Handle,
		Summary
	}

	/// <summary>
	/// Type of ExceptionLoggerCallback; a caller that omits log_inner_exceptions passes false.
	/// </summary>
	public delegate void WebClientExceptionLogger(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
	/// <summary>
	/// Type of LoggerCallback; params gathers any trailing arguments into args, which may be empty.
	/// </summary>
	public delegate void WebClientLogger(LogLevel log_level, string message, params object[] args);


	public interface IWebClient : IDisposable
	{
		string AuthToken { get; }
		WebClientExceptionLogger ExceptionLoggerCallback { get; set; }
		bool IsConnected { get; }
		string LoggedInUserName { get; }
		WebClientLogger LoggerCallback { get; set; }
		Uri ServerUrl { get; }
		bool ServiceMode { get; set; }

		/// <summary>
		/// AmendFile takes the action as an argument, while ReplaceFile, PrependFile and AppendFile
		/// each fix one.
		/// </summary>
		WebClientResult<string> AmendFile(IDocumentToolsBase tools, AmendAction amend_type, string file_handle, string file_path, CreateDocumentOptions create_options);
		WebClientResult<string> AppendFile(IDocumentToolsBase tools, string file_handle, string file_path, CreateDocumentOptions create_options);
		ConnectStatus Connect(ConnectionParams connection_info);
		WebClientResult<string> CreateCollection(string parent_handle, string title, string collection_type);
		WebClientResult<string> CreateFile(string parent_handle, string file_path, string object_type, CreateDocumentOptions create_options);
		void Disconnect();
		WebClientResult<string> DownloadFile(string file_handle, string folder_path);
		/// <summary>
		/// Unlike most members, this returns a bare array instead of a WebClientResult.
		/// </summary>
		string[] FormatPropertyItems(List<PropItem> prop_items);
		WebClientResult<List<PropSchema>> GetClassProperties(string class_name);
		WebClientResult<List<DSItemInfo>> GetCollectionChildren(string collection_handle);
		WebClientResult<Collection> GetCollectionProperties(string handle);
		WebClientResult<List<string>> GetCustomClasses();
		WebClientResult<Document> GetDocumentProperties(string handle);
		WebClientResult<List<string>> GetMenuPropertiesFromSchema();
		WebClientResult<DSItemInfo> GetObjectInfo(string handle);
		WebClientResult<List<PropItem>> GetPropertyMenuItems(string class_name, string property_name);
		WebClientResult<User> GetUserProperties(string handle);
		void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
		void LogMessage(LogLevel log_level, string message);
		WebClientResult<string> PrependFile(IDocumentToolsBase tools, string file_handle, string file_path, CreateDocumentOptions create_options);
		WebClientResult<string> ReplaceFile(IDocumentToolsBase tools, string file_handle, string file_path, CreateDocumentOptions create_options);
		WebClientResult<List<Collection>> SearchCollections(List<SearchParameter> search_params, int max_items, string root = "");
		WebClientResult<List<Document>> SearchDocuments(List<SearchParameter> search_params, int max_items, string root = "");
		/// <summary>
		/// One overload takes a single search type and text plus display_files; the other takes a
		/// parameter list and a SearchTarget.
		/// </summary>
		WebClientResult<List<DSItemInfo>> SearchForCollectionsOrFiles(SearchTypes search_type, string search_for, string custom_property, bool display_files, int max_items);
		WebClientResult<List<DSItemInfo>> SearchForCollectionsOrFiles(List<SearchParameter> search_params, SearchTarget search_target, int max_items);
		WebClientResult<List<User>> SearchUsers(List<SearchParameter> search_params, int max_items);
	}
}
