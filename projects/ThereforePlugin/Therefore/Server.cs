/*
 * Wraps one COM TheServer session and passes it to every document, category and case-definition
 * call. Connect opens the session and records the credentials it used. The selection methods show
 * the API's dialogs, report success only for a positive id, and log and swallow errors. Each
 * document method creates its own TheDocument COM object and releases it in a finally block:
 * DownloadDocument extracts a stream, CreateDocument fills index data from CategoryFieldValue
 * items and archives, and AddVersion checks out, overwrites stream 0 and checks in. GetCategory
 * and GetCaseDefinition load API objects and wrap them together with the shared TheServer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Therefore.API;

namespace ThereforePlugin.Therefore
{
    internal class Server
    {
        /// <summary>
        /// The single COM server object; every instance method hands it to the API, and Connect and
        /// Disconnect change its session.
        /// </summary>
        private readonly TheServer _server;

        /// <summary>
        /// These hold the credentials of the last named-user Connect and stay empty after a
        /// current-user connect.
        /// </summary>
        private string _username;
        private string _password;

        public Server()
        {
            // Created from a fixed COM class id through Activator, which fails when that COM class
            // is not registered on the machine.
            _server =
                (TheServer)Activator.CreateInstance(Type.GetTypeFromCLSID(
                    new Guid("53B7FD68-3975-48E6-9447-EB4A6E782238")));
        }

        public void Connect(string username, string password)
        {
            // The credentials are cleared before connecting, so a current-user connect, or a
            // connect that throws, leaves Username and Password empty instead of holding the
            // previous login.
            _username = "";
            _password = "";

            // A null or empty username selects the current user, and the password is then ignored.
            if (String.IsNullOrEmpty(username))
            {
                Connection.Logger.LogInfoNormal("Connecting to server as current user");
                _server.Connect(TheClientType.CustomApplication);
            }
            else
            {
                Connection.Logger.LogInfoNormal("Connecting to server as user '{0}'", username);
                _server.Connect(TheClientType.CustomApplication, username, password);
                // These are stored only after Connect returns, so a failed named login leaves them
                // empty.
                _username = username;
                _password = password;
            }
        }

        public string Username
        {
            get { return _username; }
        }

        public string Password
        {
            get { return _password; }
        }

        public bool IsConnected
        {
            // Reads the live state from the COM object rather than from a local flag.
            get { return _server.Connected; }
        }

        public void Disconnect()
        {
            Connection.Logger.LogInfoNormal("Disconnecting from server");
            _server.Disconnect(true);
        }

        /// <summary>
        /// Only checks that a type library registration key exists under HKEY_CLASSES_ROOT; no COM
        /// object is created.
        /// </summary>
        public static bool IsClientInstalled()
        {
            var key = Registry.ClassesRoot.OpenSubKey(
                @"TypeLib\{37687F89-8603-4E42-A5F4-4FBAB011D5F3}\3.0\0");

            return key != null;
        }

        /// <summary>
        /// Shows the API's document picker. document_id starts at 0 and stream_no at -1, and true
        /// is returned only when the picker yields an id above 0. Exceptions are logged and turned
        /// into false, and the document object is closed in every case.
        /// </summary>
        public bool SelectDocument(out int document_id, out int stream_no)
        {
            bool result;
            var doc = (TheDocument)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("59A25A1E-C779-4AF5-B876-EDCB29958356")));

            document_id = 0;
            stream_no = -1;

            try
            {
                Connection.Logger.LogInfoNormal("Showing SelectDocument dialog");
                doc.SelectDocument(0, _server, out document_id, out stream_no);
                result = document_id > 0;
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                result = false;
            }
            finally
            {
                doc.Close();
            }

            return result;
        }

        /// <summary>
        /// Retrieves the document by id and extracts one stream into output_folder, returning the
        /// path the API reports.
        /// </summary>
        public string DownloadDocument(int document_id, int stream_no, string output_folder)
        {
            var doc = (TheDocument)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("59A25A1E-C779-4AF5-B876-EDCB29958356")));

            Connection.Logger.LogInfoNormal("Retrieving document by id '{0}'", document_id);
            doc.Retrieve(document_id, "", _server);

            try
            {
                // A negative stream_no, such as the -1 that SelectDocument starts with, falls back
                // to 0.
                if (stream_no < 0) stream_no = 0;

                Connection.Logger.LogInfoNormal("Extracting file stream {0}", stream_no);
                var output_path = doc.ExtractStream(stream_no, output_folder);
                Connection.Logger.LogInfoNormal("File extracted to '{0}'", output_path);

                return output_path;
            }
            finally
            {
                doc.Dispose();
            }
        }

        /// <summary>
        /// Lists only categories the user may archive into; each item is cast to TheFolderItem to
        /// read its name.
        /// </summary>
        public string[] GetCategoryNames()
        {
            Connection.Logger.LogInfoNormal("Getting category names with archive permission");

            return _server
                .GetCategories(ThePermissionType.CategoryArchivePermission)
                .Cast<TheFolderItem>()
                .Select(item => item.Name)
                .ToArray();
        }

        /// <summary>
        /// Returns true only for a positive id from the dialog. Otherwise category_id stays 0,
        /// while category_name holds whatever the dialog wrote. Errors are logged and reported as
        /// false.
        /// </summary>
        public bool SelectCategory(out string category_name, out int category_id)
        {
            var result = false;
            category_name = "";
            category_id = 0;

            try
            {
                Connection.Logger.LogInfoNormal("Showing SelectCategory dialog");
                var id = _server.ShowCategorySelectionDialog(
                                ThePermissionType.CategoryArchivePermission,
                                0,
                                out category_name);

                if (id > 0)
                {
                    category_id = id;
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Creates a category COM object, loads it by name on the shared server and wraps both in
        /// Category; load errors reach the caller.
        /// </summary>
        public Category GetCategory(string category_name)
        {
            Connection.Logger.LogInfoNormal("Getting category by name '{0}'", category_name);
            var category = (TheCategory)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("F135B34D-024C-40ED-B7B4-4ACFF43E51FD")));
            category.Load(category_name, _server);

            return new Category(_server, category);
        }

        /// <summary>
        /// Same as the name overload, but loads by numeric id.
        /// </summary>
        public Category GetCategory(int category_id)
        {
            Connection.Logger.LogInfoNormal("Getting category by id '{0}'", category_id);
            var category = (TheCategory)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("F135B34D-024C-40ED-B7B4-4ACFF43E51FD")));
            category.Load(category_id, _server);

            return new Category(_server, category);
        }

        /// <summary>
        /// Case definition picker that returns true only when the id it gets back is positive;
        /// errors are logged and reported as false. The raw dialog value stays in
        /// case_definition_id even when it is not positive.
        /// </summary>
        public bool SelectCaseDefinition(out int case_definition_id)
        {
            var result = false;
            case_definition_id = 0;

            try
            {
                Connection.Logger.LogInfoNormal("Showing SelectCategory dialog");
                case_definition_id = _server.ShowCaseDefinitionSelectionDialog();
                result = case_definition_id > 0;
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Loads a case definition by number and wraps it together with the shared server.
        /// </summary>
        public CaseDefinition GetCaseDefinition(int case_definition_no)
        {
            Connection.Logger.LogInfoNormal("Getting case definition by no '{0}'", case_definition_no);
            var case_def = (TheCaseDefinition)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("D1E6BE1D-914D-433C-A6BC-675F70D525A3")));
            case_def.Load(case_definition_no, _server);

            return new CaseDefinition(_server, case_def);
        }

        /// <summary>
        /// Builds a new document from one file, assigns a category, writes index values, optionally
        /// lets the user edit them and then archives it. The category is set by id when category_id
        /// is above 0 and by name otherwise. When the user cancels the profile form, document_id
        /// stays 0 and user_cancelled is set. Any exception is logged and rethrown, and the
        /// document object is disposed in every case.
        /// </summary>
        public void CreateDocument(string file_path, string category_name, int category_id, string comments, List<CategoryFieldValue> field_values, bool show_profile_form, out int document_id, out bool user_cancelled)
        {
            var doc = (TheDocument)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("59A25A1E-C779-4AF5-B876-EDCB29958356")));
            var outputFile = "";

            document_id = 0;
            user_cancelled = false;

            try
            {
                Connection.Logger.LogInfoNormal("Creating new document");
                doc.Create(ref outputFile);
                if (category_id > 0)
                {
                    Connection.Logger.LogInfoNormal("Setting category '{0}' Id={1}", category_name, category_id);
                    doc.IndexData.SetCategory(category_id, _server);
                }
                else
                {
                    Connection.Logger.LogInfoNormal("Setting category '{0}'", category_name);
                    doc.IndexData.SetCategory(category_name, _server);
                }

                Connection.Logger.LogInfoNormal("Adding stream for file '{0}'", file_path);
                doc.AddStream(file_path, "", 0);

                // Without field values no index data is written and dependent fields are not
                // filled; only the category, the stream and any profile-form input are archived.
                if (field_values != null)
                {
                    Connection.Logger.LogInfoNormal("Loading category");
                    var category = doc.IndexData.Category;

                    Connection.Logger.LogInfoDetail("Grouping category fields");
                    // The group whose key is null or empty holds plain fields, and every other
                    // group holds the rows of the table field with that caption.
                    var table_groups = field_values.GroupBy(field => field.TableCaption);

                    foreach (var table_group in table_groups)
                    {
                        // Ordering by RowNumber and then ColumnName fixes the write order: all
                        // cells of row 1 are set before row 2, and columns within a row are set
                        // alphabetically.
                        var rows = table_group.OrderBy(field => field.RowNumber).ThenBy(field => field.ColumnName).ToList();
                        global::Therefore.API.TheTableDataType table = null;
                        global::Therefore.API.TheCategoryField table_field = null;

                        // For a table group, the table field is found by caption through
                        // Category.GetTableField and its current table value is fetched by field
                        // number. The cells below are then written into that table object rather
                        // than directly into the index data.
                        if (!String.IsNullOrEmpty(table_group.Key))
                        {
                            Connection.Logger.LogInfoNormal("Initialising table '{0}'", table_group.Key);

                            table_field = Category.GetTableField(category, table_group.Key);
                            table = doc.IndexData.GetTableValue(table_field.FieldNo);
                        }

                        foreach (var field_value in rows)
                        {
                            Connection.Logger.LogInfoDetail("Getting field by column name '{0}'", field_value.ColumnName);
                            // The API field is looked up by column name on the document's
                            // category. Its ColName is what the setters below use, and
                            // GetKeywordByName needs it for keyword fields.
                            var @field = doc.IndexData.Category.GetFieldByColName(field_value.ColumnName);

                            // Null values skip conversion and are written as null; the log shows
                            // them as empty.
                            if (field_value.FieldValue != null)
                            {
                                switch (field_value.FieldType)
                                {
                                    // Logical fields are passed as integers: true becomes 1 and
                                    // false becomes 0.
                                    case CategoryFieldTypes.Boolean:
                                        bool boolean_value = (bool)field_value.FieldValue;
                                        Connection.Logger.LogInfoDetail("Converting boolean value '{0}' to integer", boolean_value);

                                        field_value.FieldValue = boolean_value ? 1 : 0;
                                        break;

                                    case CategoryFieldTypes.Currency:
                                        // Currency values arrive as decimal and are passed as
                                        // double, e.g. 12.50m becomes 12.5.
                                        decimal decimal_value = (decimal)field_value.FieldValue;
                                        Connection.Logger.LogInfoDetail("Converting currency value '{0}' to double", decimal_value);
                                        field_value.FieldValue = (double)decimal_value;
                                        break;

                                    // A positive Id is used as is. Otherwise the keyword is looked
                                    // up by name, ignoring case, and is created when AutoCreate is
                                    // set; if AutoCreate is not set, GetKeywordByName throws.
                                    case CategoryFieldTypes.SingleKeyword:
                                        var keyword = field_value.FieldValue as KeywordValue;
                                        if (keyword.Id > 0)
                                        {
                                            field_value.FieldValue = keyword.Id;
                                        }
                                        else
                                        {
                                            Connection.Logger.LogInfoNormal(String.Format("Resolving keyword by name '{0}'", keyword.Name));
                                            var result = CategoryField.GetKeywordByName(_server, category, field, keyword.Name, keyword.AutoCreate);

                                            field_value.FieldValue = result.Id;
                                        }
                                        break;

                                    case CategoryFieldTypes.MultipleKeyword:
                                        // The field takes the ids of all its keywords, in order.
                                        var keyword_ids = new List<int>();
                                        // Each element is resolved the same way as a single
                                        // keyword, e.g. [{Id=4}, {Id=0, Name="Red"}] gives [4, id
                                        // of Red].
                                        foreach (var keyword_value in field_value.FieldValue as KeywordValue[])
                                        {
                                            if (keyword_value.Id > 0)
                                            {
                                                keyword_ids.Add(keyword_value.Id);
                                            }
                                            else
                                            {
                                                Connection.Logger.LogInfoNormal(String.Format("Resolving keyword by name '{0}'", keyword_value.Name));
                                                var result = CategoryField.GetKeywordByName(_server, category, field, keyword_value.Name, keyword_value.AutoCreate);

                                                keyword_ids.Add(result.Id);
                                            }
                                        }
                                        field_value.FieldValue = keyword_ids.ToArray();
                                        break;
                                }
                            }

                            // Plain fields go straight into the index data by column name. Table
                            // cells go into the table object, with RowNumber turned into a
                            // zero-based row, so RowNumber 1 writes row index 0.
                            if (table == null)
                            {
                                Connection.Logger.LogInfoNormal("Setting column '{0}' value '{1}'", field_value.ColumnName, field_value.FieldValue ?? "");
                                doc.IndexData.SetValueByColName(field.ColName, field_value.FieldValue);
                            }
                            else
                            {
                                Connection.Logger.LogInfoNormal("Setting row {0} column '{1}' value '{2}'", field_value.RowNumber, field_value.ColumnName, field_value.FieldValue ?? "");
                                table.SetValue(field.ColName, field_value.RowNumber - 1, field_value.FieldValue);
                            }
                        }

                        // The filled table is written back once per group, after all its cells,
                        // under the table field's index-data name.
                        if (table != null)
                        {
                            Connection.Logger.LogInfoNormal("Setting table field '{0}' value", table_group.Key);
                            doc.IndexData.SetTableValue(table_field.IndexDataFieldName, table);
                        }
                    }

                    Connection.Logger.LogInfoNormal("Filling dependency fields");
                    // Runs after every group has been written, so the dependent fields are filled
                    // from the final values.
                    doc.IndexData.FillDependentFields(_server);
                }

                if (show_profile_form)
                {
                    Connection.Logger.LogInfoNormal("Displaying edit index data form");
                    // The edit form receives the file name without its folder. Any return value
                    // other than 1 counts as a cancel, which skips archiving.
                    var res = doc.IndexData.EditIxData(_server, "", "", Path.GetFileName(file_path));
                    if (res != 1)
                    {
                        Connection.Logger.LogInfoNormal("User cancelled");
                        // user cancelled
                        user_cancelled = true;
                    }
                }

                if (!user_cancelled)
                {
                    // When auto-append is enabled for the category, the API is asked for
                    // auto-append index data. Only a result with DocNo above 0 is copied into the
                    // current index data.
                    if (doc.IndexData.Category.AutoAppendMode != TheAutoAppendMode.Disabled)
                    {
                        Connection.Logger.LogInfoNormal("Getting auto append index data");
                        var auto_append_ix_data = doc.IndexData.GetAutoAppendIxData(_server);
                        if (auto_append_ix_data.DocNo > 0)
                        {
                            Connection.Logger.LogInfoNormal("Applying auto append index data: {0}", ((ITheIndexData)auto_append_ix_data).ToString());
                            doc.IndexData.CopyFrom(auto_append_ix_data);
                        }
                    }

                    Connection.Logger.LogInfoNormal("Archiving document");
                    // Archive returns the new document number, which is handed back as
                    // document_id.
                    document_id = doc.Archive(_server, 0, comments, false);
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                throw;
            }
            finally
            {
                doc.Dispose();
            }
        }

        /// <summary>
        /// Replaces the content of stream 0 of an existing document with a file and checks it in,
        /// returning the id that CheckIn gives. A CheckOut result other than 1 throws, naming the
        /// user the API reports. Errors are logged and rethrown, and the document object is
        /// disposed.
        /// </summary>
        public void AddVersion(string file_path, int document_id, string comments, out int new_document_id)
        {
            var doc = (TheDocument)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid("59A25A1E-C779-4AF5-B876-EDCB29958356")));

            new_document_id = 0;

            try
            {

                Connection.Logger.LogInfoNormal("Opening document {0}", document_id);
                doc.Retrieve(document_id, 0, "", _server, false);

                var user = "";
                var docNo = 0;

                Connection.Logger.LogInfoNormal("Checking out document");
                if (doc.CheckOut(_server, 0, out user, out docNo) == 1)
                {
                    Connection.Logger.LogInfoNormal("Checking stream file type");
                    var stream_name = "";
                    // Only the name of stream 0 is used here. Its extension must match the file's,
                    // ignoring case, so report.PDF may replace scan.pdf but a .docx may not.
                    var format = doc.GetStreamInfo(0, out stream_name);

                    var stream_type = Path.GetExtension(stream_name);
                    var file_type = Path.GetExtension(file_path);
                    if (!string.Equals(stream_type, file_type, StringComparison.CurrentCultureIgnoreCase))
                    {
                        throw new Exception(String.Format("File type '{0}' is incompatible with stream type '{1}'", file_type, stream_type));
                    }

                    using (var fileStream = File.OpenRead(file_path))
                    {
                        Connection.Logger.LogInfoNormal("Getting stream 0");
                        var stream = (System.Runtime.InteropServices.ComTypes.IStream)doc.GetStream(0);

                        Connection.Logger.LogInfoNormal("Setting stream size = {0}", fileStream.Length);
                        // Sizing the stream to the file length first makes it end exactly where
                        // the new bytes end, even when the old content was longer.
                        stream.SetSize(fileStream.Length);

                        // Data is copied in 204800-byte chunks; a 500000-byte file is written as
                        // 204800, 204800 and 90400 bytes.
                        var buffer = new byte[204800];
                        var total = fileStream.Length;
                        int readSize = 0;

                        Connection.Logger.LogInfoNormal("Writing bytes to stream");
                        while (total > 0)
                        {
                            readSize = fileStream.Read(buffer, 0, buffer.Length);
                            total -= readSize;
                            // Only readSize bytes of the buffer are written, so the last partial
                            // chunk carries no leftover bytes from the one before; IntPtr.Zero
                            // skips the written-count output.
                            stream.Write(buffer, readSize, IntPtr.Zero);
                        }
                    }

                    Connection.Logger.LogInfoNormal("Checking in document");
                    // CheckIn saves the rewritten stream with the given comments and returns the
                    // id reported as new_document_id.
                    new_document_id = doc.CheckIn(_server, comments);
                }
                else
                {
                    throw new Exception(String.Format("Document is checked out to user '{0}'", user));
                }
            }
            catch (Exception ex)
            {
                Connection.Logger.LogException(ex);
                throw;
            }
            finally
            {
                doc.Dispose();
            }
        }
    }
}
