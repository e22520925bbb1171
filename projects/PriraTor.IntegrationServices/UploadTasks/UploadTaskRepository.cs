/*
 * Stores upload tasks in a local SQLite file. Each task has one row in UploadTask, and its
 * settings, fields, files, item references, authorisation and events go in child tables keyed by
 * TaskId. Load must run first: it creates the file if absent and raises the schema through
 * user_version 1, 2 and 3. Each public method takes the shared lock and opens its own connection.
 * The write methods run all their statements in one Serializable transaction, so a task and its
 * children change together. Reads build models through the static Read helpers, and AddTask and
 * UpdateTask share the static CreateInsert command builders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using PriraTor.IntegrationServices.Core;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using PriraTor.IntegrationServices.UploadTasks.Exceptions;
using PriraTor.IntegrationServices.UploadTasks.Extensions;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices.UploadTasks;

/// <summary>
/// No connection, reader or cached data is held between calls. The lock, the logger settings, the
/// file path and the connection string are the only state, and all of them are set once in the
/// constructor.
/// </summary>
internal class UploadTaskRepository : IDisposable
{
    /// <summary>
    /// NoRecursion means no public method may call another public method while it holds the lock;
    /// doing so would throw. The private helpers never take the lock.
    /// </summary>
    private readonly ReaderWriterLockSlim _locker;
    /// <summary>
    /// Schema steps log through this logger at Information level, whatever _logLevel is. Connection
    /// failures are logged at Warning.
    /// </summary>
    private readonly ILogger _logger;
    /// <summary>
    /// The level used for the routine per-statement messages in the public methods and in
    /// CreateConnection. At a level that is enabled, every SQL text and the connection string
    /// appear in the log on every call.
    /// </summary>
    private readonly LogLevel _logLevel;
    /// <summary>
    /// The path exactly as passed in. Load uses it for the File.Exists test and CreateDatabase
    /// writes to it. The same value is the DataSource of the connection string, so both always
    /// refer to the same file.
    /// </summary>
    private readonly string _databaseFile;
    /// <summary>
    /// Built once and reused by every CreateConnection call, so each connection opens the same file
    /// with the same mode and cache options.
    /// </summary>
    private readonly string _connectionString;

    /// <summary>
    /// Connections are opened per call with a fresh connection string and are not kept between
    /// calls. Each public method opens its own connection and disposes it when it returns.
    /// </summary>
    public UploadTaskRepository(ILogger logger, LogLevel log_level, string path)
    {
        // The constructor does no file or database work. Nothing touches the disk until Load runs,
        // so a bad path only shows up there.
        _logger = logger;
        _logLevel = log_level;
        _databaseFile = path;
        // ReadWriteCreate lets each connection open the file for writing and create it if it is
        // missing. The cache option is left at Default, so this builder does not ask for a shared
        // or private cache.
        var connectionStringBuilder = new SqliteConnectionStringBuilder
        {
            DataSource = path,
            Mode = SqliteOpenMode.ReadWriteCreate,
            Cache = SqliteCacheMode.Default
        };
        _connectionString = connectionStringBuilder.ToString();
        // Each repository instance has one lock. GetTask and GetAll take the read side and can
        // overlap each other. Every write method takes the write side and excludes all other calls
        // on this instance. Other instances or processes using the same file are not covered by
        // this lock, only by SQLite's own file locking.
        _locker = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
    }

    /// <summary>
    /// Load takes the write lock for the whole schema check and upgrade. It must run before any
    /// other method, because every other method expects all tables, including the ActionId column,
    /// to exist.
    /// </summary>
    public void Load()
    {
        // Holding the write side across the existence test and all version steps means no read or
        // write on this instance can run against a half-upgraded schema. It also means two Load
        // calls cannot both try the same upgrade at once.
        _locker.EnterWriteLock();
        try
        {
            // A file that already exists, whatever its contents, skips creation and is judged only
            // by the user_version that GetSchemaVersion reads.
            if (!File.Exists(_databaseFile))
            {
                // An empty file created here is a valid SQLite database with user_version 0, which
                // causes the table creation below to run.
                CreateDatabase();
            }

            // Each version check queries the database again because every step commits its own new
            // user_version. A brand-new file therefore goes through all three steps in turn, 0 to
            // 1 to 2 to 3, while a file already at version 2 only runs the v3 step.
            if (GetSchemaVersion() < 1)
            {
                // Version 1 creates the six original tables: UploadTask, UploadSetting,
                // UploadField, UploadFile, UploadedItemReference and TaskEvent.
                // ClientAuthorisation comes from the version 2 step and the ActionId column from
                // version 3.
                CreateTables();
            }

            if (GetSchemaVersion() < 2)
            {
                UpgradeSchemaToV2();
            }
            
            // If any step throws, its transaction is never committed and user_version stays at the
            // earlier number. The exception then leaves Load after the finally releases the lock,
            // so a later Load call starts again from the step that failed.
            if (GetSchemaVersion() < 3)
            {
                UpgradeSchemaToV3();
            }
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }

    /// <summary>
    /// WriteAllBytes creates or truncates the file. Load only calls this when File.Exists is false,
    /// so no existing database is overwritten by it. The zero-length file gets its first pages in
    /// the CreateTables transaction.
    /// </summary>
    private void CreateDatabase()
    {
        _logger.LogInformation("Creating database '{File}'", _databaseFile);
        File.WriteAllBytes(_databaseFile, Array.Empty<byte>());
    }
    
    /// <summary>
    /// Reads the user_version field of the database header, which this class uses as its schema
    /// number. The method takes no lock of its own and depends on Load holding the write side while
    /// it runs.
    /// </summary>
    private int GetSchemaVersion()
    {
        // A new connection per call means the value read reflects whatever the previous upgrade
        // step committed on its own connection.
        using var connection = CreateConnection();
        _logger.LogInformation("Getting DB version");
        using var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "PRAGMA user_version;";
        // A missing scalar is treated as version 0, the same value a newly created file reports.
        return Convert.ToInt32(command.ExecuteScalar() ?? 0);
    }

    /// <summary>
    /// Returns an already opened connection that the caller owns and must dispose. Every caller in
    /// this class binds it with a using declaration, so it closes when that method returns or
    /// throws.
    /// </summary>
    private SqliteConnection CreateConnection()
    {
        try
        {
            // The connection string contains only the file path and open mode, so logging it does
            // not write out any password values.
            _logger.Log(_logLevel, "Creating connection: {Conn}", _connectionString);
            var connection = new SqliteConnection(_connectionString);
            // The catch below also covers failures from Open, such as a path that cannot be
            // created or a file that SQLite cannot read.
            connection.Open();
            return connection;
        }
        catch
        {
            // The warning records which connection string was being opened. The bare throw
            // rethrows the original exception with its stack trace, so the caller sees the real
            // SQLite or IO error.
            _logger.LogWarning("Error creating connection: {Conn}", _connectionString);
            throw;
        }
    }

    /// <summary>
    /// Builds the whole version 1 schema on one connection inside one transaction. If any CREATE
    /// TABLE fails, the transaction is disposed without a commit, so no tables remain and
    /// user_version stays 0.
    /// </summary>
    private void CreateTables()
    {
        using var connection = CreateConnection();
        _logger.LogInformation("Begin transaction");
        // Serializable isolation makes SQLite begin the transaction with an immediate write lock,
        // which keeps other processes out for the duration of the schema step.
        using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

        _logger.LogInformation("Setting schema version");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            command.CommandText = "PRAGMA user_version = 1;";
            _logger.LogInformation("Executing command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Creating UploadTask table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // TaskId is INTEGER PRIMARY KEY AUTOINCREMENT, so SQLite never hands out the same id
            // twice, even after DeleteTask removes the highest row. A new task therefore never
            // picks up child rows left under an old id.
            command.CommandText = "CREATE TABLE [UploadTask]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER PRIMARY KEY AUTOINCREMENT, \r\n" +
                                  "                                [CreatedOn] DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, \r\n" +
                                  "                                [IntegrationId] VARCHAR(255) NOT NULL, \r\n" +
                                  "                                [StatusCode] INTEGER DEFAULT 0,\r\n" +
                                  "                                [StatusMessage] TEXT DEFAULT NULL, \r\n" +
                                  "                                [ModifiedOn] DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, \r\n" +
                                  "                                [IsDeleted] BOOLEAN NOT NULL DEFAULT 0, \r\n" +
                                  "                                [DeletedOn] DATETIME DEFAULT NULL\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }

        _logger.LogInformation("Creating UploadSetting table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // UploadSetting has no key of its own and is tied to a task only through TaskId.
            // Category and EditorType hold enum numbers that ReadUploadSetting reads with
            // Convert.ToInt32. ListValues holds the single-text form made by
            // FormatArrayColumnValue.
            command.CommandText = "CREATE TABLE [UploadSetting]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [SettingId] VARCHAR(255) NOT NULL, \r\n" +
                                  "                                [Category] INTEGER NOT NULL, \r\n" +
                                  "                                [DisplayName] TEXT NOT NULL, \r\n" +
                                  "                                [Tooltip] TEXT, \r\n" +
                                  "                                [EditorType] INTEGER NOT NULL, \r\n" +
                                  "                                [CheckedValue] VARCHAR(255), \r\n" +
                                  "                                [UncheckedValue] VARCHAR(255), \r\n" +
                                  "                                [ListValues] TEXT, \r\n" +
                                  "                                [DefaultValue] TEXT, \r\n" +
                                  "                                [Value] TEXT\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }

        _logger.LogInformation("Creating UploadField table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // BOOLEAN has numeric affinity in SQLite, so these flags are stored as numbers and
            // ReadUploadField turns them back with Convert.ToBoolean. FieldTypes uses the same
            // single-text list format as ListValues.
            command.CommandText = "CREATE TABLE [UploadField]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [FieldName] TEXT NOT NULL, \r\n" +
                                  "                                [IsUserCustom] BOOLEAN NOT NULL, \r\n" +
                                  "                                [StaticValueDefault] TEXT, \r\n" +
                                  "                                [DefaultToStaticValue] BOOLEAN NOT NULL, \r\n" +
                                  "                                [Value] TEXT, \r\n" +
                                  "                                [FieldTypes] TEXT NOT NULL, \r\n" +
                                  "                                [SelectedType] TEXT NOT NULL, \r\n" +
                                  "                                [SystemMandatory] BOOLEAN NOT NULL, \r\n" +
                                  "                                [UserMandatoryDefault] BOOLEAN NOT NULL, \r\n" +
                                  "                                [Mandatory] BOOLEAN NOT NULL, \r\n" +
                                  "                                [SystemMaximumLength] INTEGER NOT NULL, \r\n" +
                                  "                                [UserMaximumLengthDefault] INTEGER NOT NULL, \r\n" +
                                  "                                [MaximumLength] INTEGER NOT NULL, \r\n" +
                                  "                                [IsIgnored] BOOLEAN NOT NULL\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }

        _logger.LogInformation("Creating UploadFile table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // Size and Type default to 0. StorePath may be NULL in the table, but AddTask always
            // sets it from the file store before inserting.
            command.CommandText = "CREATE TABLE [UploadFile]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [Name] VARCHAR(255) NOT NULL, \r\n" +
                                  "                                [Size] INTEGER NOT NULL DEFAULT 0,\r\n" +
                                  "                                [Type] INTEGER NOT NULL DEFAULT 0, \r\n" +
                                  "                                [StorePath] VARCHAR(255) DEFAULT NULL\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }

        _logger.LogInformation("Creating UploadedItemReference table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            command.CommandText = "CREATE TABLE [UploadedItemReference]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [Name] VARCHAR(255) NOT NULL, \r\n" +
                                  "                                [Value] TEXT, \r\n" +
                                  "                                [DisplayName] VARCHAR(255), \r\n" +
                                  "                                [DisplayValue] TEXT\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Creating TaskEvent table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // Events have no id or sequence column. Their only time marker is EventDate, which
            // CURRENT_TIMESTAMP fills in UTC to the nearest second, so two events written in the
            // same second share a date.
            command.CommandText = "CREATE TABLE [TaskEvent]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [EventType] INTEGER NOT NULL, \r\n" +
                                  "                                [EventDate] DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, \r\n" +
                                  "                                [EventInfo] TEXT\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Commit transaction");
        // Only this commit makes user_version 1 and the six tables visible. The next
        // GetSchemaVersion call in Load opens a fresh connection and sees them.
        transaction.Commit();
    }
    
    /// <summary>
    /// Adds the ClientAuthorisation table. AddTask, UpdateTask, DeleteTask, GetTask and GetAll all
    /// query it, so none of them can run against a version 1 database.
    /// </summary>
    private void UpgradeSchemaToV2()
    {
        using var connection = CreateConnection();
        _logger.LogInformation("Begin transaction");
        using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

        _logger.LogInformation("Setting schema version");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // This is written in the same transaction as the new table so that the version number
            // and the schema change either commit together or not at all.
            command.CommandText = "PRAGMA user_version = 2;";
            _logger.LogInformation("Executing command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Creating ClientAuthorisation table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // Type holds the ClientAuthorisationType enum as a number. OAuthExpiryTime receives
            // the UTC value produced by CreateInsertClientAuthorisationCommand and is read back
            // through ParseDateTimeColumnValue.
            command.CommandText = "CREATE TABLE [ClientAuthorisation]\r\n" + 
                                  "                            (\r\n" +
                                  "                                [TaskId] INTEGER NOT NULL, \r\n" +
                                  "                                [Type] INTEGER NOT NULL DEFAULT 0, \r\n" +
                                  "                                [OAuthAccessToken] TEXT,\r\n" +
                                  "                                [OAuthExpiryTime] DATETIME DEFAULT NULL\r\n" +
                                  "                            );";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Commit transaction");
        transaction.Commit();
    }
    
    /// <summary>
    /// Adds the nullable ActionId column to UploadTask. The version bump and the column change
    /// commit together in one transaction, as in the earlier steps.
    /// </summary>
    private void UpgradeSchemaToV3()
    {
        using var connection = CreateConnection();
        _logger.LogInformation("Begin transaction");
        using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

        _logger.LogInformation("Setting schema version");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // This is written in the same transaction as the ALTER TABLE statement. ALTER TABLE
            // ADD COLUMN cannot be repeated once it has committed, so the version bump is what
            // prevents this step from running a second time.
            command.CommandText = "PRAGMA user_version = 3;";
            _logger.LogInformation("Executing command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Altering UploadTask table");
        using (var command = connection.CreateCommand())
        {
            command.CommandType = CommandType.Text;
            // Rows created before version 3 get NULL in ActionId. ReadUploadTask turns that NULL
            // into a null string.
            command.CommandText = "ALTER TABLE [UploadTask] ADD COLUMN [ActionId] VARCHAR(255);";
            _logger.LogInformation("Executing non-query command: {Cmd}", command.CommandText);
            command.ExecuteNonQuery();
        }
        
        _logger.LogInformation("Commit transaction");
        transaction.Commit();
    }

    /// <summary>
    /// Inserts the task row, then its children under the new TaskId, then a TaskCreated event, all
    /// in one transaction. Any TaskId already on the object is ignored, because the database
    /// assigns it. Example: a task with two settings and one file runs one task insert, one rowid
    /// query, two setting inserts, one file insert and one event insert before the commit.
    /// </summary>
    public void AddTask(UploadTask task, UploadFileStore file_store)
    {
        // Blocks until no read or write on this instance holds the lock. Load must already have
        // run, because the inserts below expect every table and the ActionId column to exist.
        _locker.EnterWriteLock();
        try
        {
            using var connection = CreateConnection();

            _logger.Log(_logLevel, "Begin transaction for AddTask");
            using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

            // Insert task
            long row_id;
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                // CreatedOn, ModifiedOn, IsDeleted and DeletedOn are not listed, so they take
                // their column defaults: the current UTC timestamp for both dates, 0 for IsDeleted
                // and NULL for DeletedOn.
                command.CommandText = 
                    "INSERT INTO [UploadTask]\r\n" +
                    "                            (\r\n" +
                    "                                [IntegrationId],\r\n" +
                    "                                [ActionId],\r\n" +
                    "                                [StatusCode], \r\n" +
                    "                                [StatusMessage]\r\n" +
                    "                            ) \r\n" +
                    "                            VALUES\r\n" +
                    "                            (\r\n" +
                    "                                @IntegrationId, \r\n" +
                    "                                @ActionId, \r\n" +
                    "                                @StatusCode, \r\n" +
                    "                                @StatusMessage\r\n" +
                    "                            );";
                command.Parameters.AddWithValueOrDbNull("@IntegrationId", task.IntegrationId);
                command.Parameters.AddWithValueOrDbNull("@ActionId", task.ActionId);
                command.Parameters.AddWithValueOrDbNull("@StatusCode", task.StatusCode);
                command.Parameters.AddWithValueOrDbNull("@StatusMessage", task.StatusMessage);
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }

            // Get inserted row ID
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT last_insert_rowid()";
                // This must run on the same connection, directly after the INSERT, because
                // last_insert_rowid is tracked per connection. It returns the AUTOINCREMENT TaskId
                // that all the child rows below are keyed on.
                row_id = (long)command.ExecuteScalar()!;
                _logger.Log(_logLevel, $"Task Row ID = {row_id}");
            }

            // Insert client authorisation
            if (task.ClientAuthorisation != null)
            {
                // A null collection or authorisation is skipped, and an empty collection inserts
                // nothing. Both cases therefore leave the same stored state, and GetTask in Full
                // mode returns empty lists for each.
                _logger.Log(_logLevel, "Adding client authorisation");
                using var command = CreateInsertClientAuthorisationCommand(connection, row_id, task.ClientAuthorisation);
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }

            // Insert settings
            if (task.UploadSettings != null)
            {
                _logger.Log(_logLevel, "Adding upload settings");
                // Settings are inserted in list order. No column records a setting's position, so
                // the order of rows read back depends only on how SQLite returns them.
                foreach (var setting in task.UploadSettings)
                {
                    using var command = CreateInsertUploadSettingCommand(connection, row_id, setting);
                    _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                    command.ExecuteNonQuery();
                }
            }

            // Insert fields
            if (task.UploadFields != null)
            {
                _logger.Log(_logLevel, "Adding upload fields");
                foreach (var field in task.UploadFields)
                {
                    using var command = CreateInsertUploadFieldCommand(connection, row_id, field);
                    _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                    command.ExecuteNonQuery();
                }
            }
            
            // Insert files
            if (task.UploadFiles != null)
            {
                _logger.Log(_logLevel, "Adding upload files");
                foreach (var file in task.UploadFiles)
                {
                    // The store path is derived from the new row id, so it can only be generated
                    // after the task row is inserted. The path is written back onto the caller's
                    // file object even if the transaction later fails to commit.
                    file.StorePath = file_store.GenerateFilePath(row_id, file.Name);
                    using var command = CreateInsertUploadFileCommand(connection, row_id, file);
                    _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                    command.ExecuteNonQuery();
                }
            }

            // Insert items
            if (task.UploadedItemReferences != null)
            {
                _logger.Log(_logLevel, "Adding uploaded item references");
                foreach (var item_reference in task.UploadedItemReferences)
                {
                    using var command = CreateInsertUploadedItemReferenceCommand(connection, row_id, item_reference);
                    _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                    command.ExecuteNonQuery();
                }
            }
            
            // Insert event
            _logger.Log(_logLevel, "Adding task event");
            // The TaskCreated event is the last insert and shares the transaction, so it exists
            // only if the whole task commits.
            using (var command =
                   CreateInsertTaskEventCommand(connection, row_id, UploadTaskEventTypes.TaskCreated, null))
            {
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            _logger.Log(_logLevel, "Commit transaction");
            // If Commit throws, the using declarations dispose the transaction, which rolls back,
            // and then the connection. The finally block below still releases the write lock.
            transaction.Commit();

            // TaskId is set on the caller's object only after the commit succeeds. If any insert
            // or the commit fails, TaskId keeps its previous value.
            task.TaskId = row_id;
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }
    
    /// <summary>
    /// Writes one event row and changes nothing else. Only TaskId is read from the task object.
    /// event_info is stored as given and may be null.
    /// </summary>
    public void AddEvent(UploadTask task, UploadTaskEventTypes event_type, string event_info)
    {
        _locker.EnterWriteLock();
        try
        {
            using var connection = CreateConnection();

            // The log text names UpdateTask, but this method only inserts an event. The TaskId is
            // not checked against UploadTask, so an event can be added for an id that has no task
            // row.
            _logger.Log(_logLevel,"Begin transaction for UpdateTask");
            using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

            // Insert event
            _logger.Log(_logLevel, "Adding task event");
            using (var command = CreateInsertTaskEventCommand(connection, task.TaskId, event_type, event_info))
            {
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            _logger.Log(_logLevel, "Commit transaction");
            transaction.Commit();
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }
    
    /// <summary>
    /// Rewrites the stored task to match the object. The main row is updated in place, each child
    /// table is cleared and refilled from the current collections, and then an event of the given
    /// type is added. Because the children are rebuilt from the object, it must carry its full
    /// collections: GetTask in Full mode fills them, while other modes leave them at the model's
    /// defaults.
    /// </summary>
    public void UpdateTask(UploadTask task, UploadTaskEventTypes event_type, string event_info)
    {
        _locker.EnterWriteLock();
        try
        {
            using var connection = CreateConnection();

            _logger.Log(_logLevel,"Begin transaction for UpdateTask");
            using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

            // Update task
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                // ModifiedOn comes from SQLite's clock rather than a parameter, so it is UTC with
                // second precision, which matches what ConvertToDateTimeUtc assumes on read.
                // CreatedOn, IsDeleted and DeletedOn are left as they are.
                command.CommandText = 
                    "UPDATE [UploadTask]\r\n" + 
                    "                            SET [IntegrationId] = @IntegrationId, \r\n" +
                    "                                [ActionId] = @ActionId, \r\n" +
                    "                                [StatusCode] = @StatusCode, \r\n" + 
                    "                                [StatusMessage] = @StatusMessage, \r\n" + 
                    "                                [ModifiedOn] = CURRENT_TIMESTAMP\r\n" +
                    "                            WHERE [TaskId] = @TaskId;";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                command.Parameters.AddWithValueOrDbNull("@IntegrationId", task.IntegrationId);
                command.Parameters.AddWithValueOrDbNull("@ActionId", task.ActionId);
                command.Parameters.AddWithValueOrDbNull("@StatusCode", task.StatusCode);
                command.Parameters.AddWithValueOrDbNull("@StatusMessage", task.StatusMessage);
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                // Zero rows affected means no task has this id. Throwing here leaves the
                // transaction uncommitted, so none of the child rows below are touched.
                if (command.ExecuteNonQuery() == 0)
                {
                    throw new UploadTaskNotFoundException(task.TaskId);
                }
            }
            
            // Update client authorisation
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating client authorisation");
                command.CommandType = CommandType.Text;
                // Child rows have no key of their own, so an update deletes every row for the task
                // and inserts the current collection in its place. A null collection therefore
                // leaves the task with no rows in that table.
                command.CommandText = "DELETE FROM [ClientAuthorisation] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();

                // At most one authorisation row is written, which matches GetTask reading only the
                // first row.
                if (task.ClientAuthorisation != null)
                {
                    using var insert =
                        CreateInsertClientAuthorisationCommand(connection, task.TaskId, task.ClientAuthorisation);
                    _logger.Log(_logLevel, "Executing command: {Cmd}", insert.CommandText);
                    insert.ExecuteNonQuery();
                }
            }
            
            // Update settings
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload settings");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadSetting] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();

                if (task.UploadSettings != null)
                {
                    // Each setting passes through CreateInsertUploadSettingCommand again, so
                    // Password values are encrypted afresh on every update from the plain text
                    // held on the object.
                    foreach (var setting in task.UploadSettings)
                    {
                        using var insert = CreateInsertUploadSettingCommand(connection, task.TaskId, setting);
                        _logger.Log(_logLevel, "Executing command: {Cmd}", insert.CommandText);
                        insert.ExecuteNonQuery();
                    }
                }
            }

            // Update fields
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload fields");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadField] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();

                if (task.UploadFields != null)
                {
                    foreach (var field in task.UploadFields)
                    {
                        using var insert = CreateInsertUploadFieldCommand(connection, task.TaskId, field);
                        _logger.Log(_logLevel, "Executing command: {Cmd}", insert.CommandText);
                        insert.ExecuteNonQuery();
                    }
                }
            }

            // Update files
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload files");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadFile] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();

                if (task.UploadFiles != null)
                {
                    foreach (var file in task.UploadFiles)
                    {
                        // Unlike AddTask, the store path is not generated again here. The file's
                        // existing StorePath is written back as it is.
                        using var insert = CreateInsertUploadFileCommand(connection, task.TaskId, file);
                        _logger.Log(_logLevel, "Executing command: {Cmd}", insert.CommandText);
                        insert.ExecuteNonQuery();
                    }
                }
            }
            
            // Update items
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating uploaded item references");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadedItemReference] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();

                if (task.UploadedItemReferences != null)
                {
                    foreach (var item_reference in task.UploadedItemReferences)
                    {
                        using var insert = CreateInsertUploadedItemReferenceCommand(connection, task.TaskId, item_reference);
                        _logger.Log(_logLevel, "Executing command: {Cmd}", insert.CommandText);
                        insert.ExecuteNonQuery();
                    }
                }
            }

            // Insert event
            _logger.Log(_logLevel, "Adding task event");
            // This runs after every child table has been rewritten, so the event and the changes
            // commit together. Unlike AddTask, which always writes TaskCreated, the event type
            // here is chosen by the caller.
            using (var command = CreateInsertTaskEventCommand(connection, task.TaskId, event_type, event_info))
            {
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            _logger.Log(_logLevel, "Commit transaction");
            transaction.Commit();
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }
    
    /// <summary>
    /// Marks the task deleted and stamps ModifiedOn and DeletedOn, then records a TaskDeleted
    /// event. A second call on a task that is already deleted still matches the row by TaskId. It
    /// succeeds, moves DeletedOn forward and adds another event.
    /// </summary>
    public void SoftDeleteTask(UploadTask task)
    {
        _locker.EnterWriteLock();
        // All changes in this method, including the TaskDeleted event, commit together in one
        // transaction.
        try
        {
            using var connection = CreateConnection();

            _logger.Log(_logLevel, "Begin transaction for SoftDeleteTask");
            using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = 
                    @"UPDATE [UploadTask]
                            SET [ModifiedOn] = CURRENT_TIMESTAMP, 
                                [IsDeleted] = @IsDeleted, 
                                [DeletedOn] = CURRENT_TIMESTAMP
                            WHERE [TaskId] = @TaskId;";
                // Only TaskId is read from the object. The object's own IsDeleted and DeletedOn
                // are not changed here, so a caller has to read the task again to see the new
                // values.
                command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                command.Parameters.AddWithValueOrDbNull("@IsDeleted", true);
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                // Soft delete only flags the row and stamps DeletedOn. All child rows stay in
                // place, and GetTask and GetAll still return the task with IsDeleted set to true.
                if (command.ExecuteNonQuery() == 0)
                {
                    throw new UploadTaskNotFoundException(task.TaskId);
                }
            }
            
            // Insert event
            _logger.Log(_logLevel, "Adding task event");
            using (var command = CreateInsertTaskEventCommand(connection, task.TaskId, UploadTaskEventTypes.TaskDeleted, null))
            {
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            _logger.Log(_logLevel, "Commit transaction");
            transaction.Commit();
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }
    
    /// <summary>
    /// Removes the task row and every child row for the id, events included, in one transaction. No
    /// event is written, and the task's earlier events are removed with the rest. Only database
    /// rows are deleted: the files that UploadFile StorePath values point to are not touched here.
    /// </summary>
    public void DeleteTask(long task_id)
    {
        _locker.EnterWriteLock();
        try
        {
            using var connection = CreateConnection();

            _logger.Log(_logLevel, "Begin transaction for DeleteTask");
            using var transaction = connection.BeginTransaction(IsolationLevel.Serializable);

            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadTask] WHERE [TaskId] = @TaskId;";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                // The task row is removed first, and a missing id throws before any child table is
                // touched. The tables have no foreign keys, so each child table is cleared
                // explicitly in the steps that follow.
                if (command.ExecuteNonQuery() == 0)
                {
                    throw new UploadTaskNotFoundException(task_id);
                }
            }
            
            // Delete client authorisation
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating client authorisation");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [ClientAuthorisation] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }

            // Delete settings
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload settings");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadSetting] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }

            // Delete fields
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload fields");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadField] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }

            // Delete files
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating upload files");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadFile] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            // Delete items
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating uploaded item references");
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM [UploadedItemReference] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            // Delete events
            using (var command = connection.CreateCommand())
            {
                _logger.Log(_logLevel, "Updating task events");
                command.CommandType = CommandType.Text;
                // Events are removed last, in the same transaction, so if any earlier delete fails
                // the whole task, its history included, stays in place.
                command.CommandText = "DELETE FROM [TaskEvent] WHERE [TaskId] = @TaskId";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);        
                _logger.Log(_logLevel, "Executing command: {Cmd}", command.CommandText);
                command.ExecuteNonQuery();
            }
            
            _logger.Log(_logLevel, "Commit transaction");
            transaction.Commit();
        }
        finally
        {
            _locker.ExitWriteLock();
        }
    }
       
    /// <summary>
    /// Returns null for an unknown id. Otherwise it returns the task row and, in Full mode, the
    /// authorisation and all five child collections. Soft-deleted tasks come back like any other,
    /// with IsDeleted true. The read lock lets this overlap other reads on the instance but makes
    /// it wait for any write.
    /// </summary>
    public UploadTask? GetTask(long task_id, UploadTaskReadModes read_mode)
    {
        _locker.EnterReadLock();
        try
        {
            using var connection = CreateConnection();

            UploadTask? task = null;
            
            // Get task
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = @"SELECT * FROM [UploadTask] WHERE [TaskId] = @TaskId;";
                command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                using var reader = command.ExecuteReader();
                // An unknown id returns null rather than throwing, unlike the update and delete
                // methods, which throw UploadTaskNotFoundException.
                if (!reader.HasRows)
                {
                    return null;
                }

                // Read is called only once, because TaskId is the primary key and at most one row
                // can match.
                reader.Read();
                task = ReadUploadTask(reader);
            }

            // In any mode other than Full, only the UploadTask row is read. The collections and
            // ClientAuthorisation keep the defaults set by the model.
            if (read_mode == UploadTaskReadModes.Full)
            {
                // Get client authorisation
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    // Each child query reuses the connection opened above. The task reader's using
                    // block has already ended, so no other reader is open on the connection while
                    // this one runs.
                    command.CommandText = @"SELECT * FROM [ClientAuthorisation] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // At most one authorisation row is read. If there are several rows,
                            // any after the first are ignored.
                            task!.ClientAuthorisation = ReadClientAuthorisation(reader);
                        }
                    }
                }
                
                // Get settings
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT * FROM [UploadSetting] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    // The list is created before the query runs, so in Full mode a task with no
                    // settings gets an empty list rather than null. The same holds for fields,
                    // files, item references and events.
                    task!.UploadSettings = new List<UploadSetting>();
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            task.UploadSettings.Add(ReadUploadSetting(reader));
                        }
                    }
                }
            
                // Get fields
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT * FROM [UploadField] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    task!.UploadFields = new List<UploadField>();
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            task.UploadFields.Add(ReadUploadField(reader));
                        }
                    }
                }
                
                // Get files
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT * FROM [UploadFile] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    task!.UploadFiles = new List<UploadFile>();
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            task.UploadFiles.Add(ReadUploadFile(reader));
                        }
                    }
                }
            
                // Get items
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT * FROM [UploadedItemReference] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    task!.UploadedItemReferences = new List<UploadedItemReference>();
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            task.UploadedItemReferences.Add(ReadUploadedItemReference(reader));
                        }
                    }
                }
                
                // Get events
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT * FROM [TaskEvent] WHERE [TaskId] = @TaskId;";
                    command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
                    // No ORDER BY is used, so events come back in SQLite's scan order rather than
                    // sorted by EventDate.
                    task!.TaskEvents = new List<UploadTaskEvent>();
                    _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                    using var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        task.TaskEvents.Add(ReadTaskEvent(reader));
                    }
                }
            }
            
            return task;            
        }
        finally
        {
            _locker.ExitReadLock();
        }
    }
    
    /// <summary>
    /// This returns soft-deleted tasks as well as live ones. In Full mode it runs six extra queries
    /// per task, all over the single connection opened here.
    /// </summary>
    public IEnumerable<UploadTask> GetAll(UploadTaskReadModes read_mode)
    {
        _locker.EnterReadLock();
        try
        {
            using var connection = CreateConnection();
            
            // All task rows are collected, and their reader is disposed when the block ends,
            // before any Full-mode query starts. The child queries therefore never run while the
            // task reader is still open.
            var tasks = new List<UploadTask>();
            
            // Get tasks
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = "SELECT * FROM [UploadTask];";
                _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Rows are read in whatever order SQLite returns them, because the query has
                    // no ORDER BY.
                    tasks.Add(ReadUploadTask(reader));
                }
            }

            if (read_mode == UploadTaskReadModes.Full)
            {
                // Example: ten tasks in Full mode run 1 + 10 × 6 = 61 queries, one after another,
                // with the read lock held until the last one finishes. Any write on this instance
                // waits that whole time.
                foreach (var task in tasks)
                {
                    // Get client authorisation
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [ClientAuthorisation] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // As in GetTask, only the first authorisation row for each task is
                                // used.
                                task.ClientAuthorisation = ReadClientAuthorisation(reader);
                            }
                        }
                    }
                    
                    // Get settings
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [UploadSetting] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        task.UploadSettings = new List<UploadSetting>();
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            task.UploadSettings.Add(ReadUploadSetting(reader));
                        }
                    }
            
                    // Get fields
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [UploadField] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        task.UploadFields = new List<UploadField>();
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            task.UploadFields.Add(ReadUploadField(reader));
                        }
                    }
                
                    // Get files
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [UploadFile] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        task.UploadFiles = new List<UploadFile>();
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            task.UploadFiles.Add(ReadUploadFile(reader));
                        }
                    }
            
                    // Get items
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [UploadedItemReference] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        task.UploadedItemReferences = new List<UploadedItemReference>();
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            task.UploadedItemReferences.Add(ReadUploadedItemReference(reader));
                        }
                    }
                    
                    // Get events
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        command.CommandText = @"SELECT * FROM [TaskEvent] WHERE [TaskId] = @TaskId;";
                        command.Parameters.AddWithValueOrDbNull("@TaskId", task.TaskId);
                        task.TaskEvents = new List<UploadTaskEvent>();
                        _logger.Log(_logLevel, "Executing reader command: {Cmd}", command.CommandText);
                        using var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            task.TaskEvents.Add(ReadTaskEvent(reader));
                        }
                    }
                }
            }
            
            // The result is a fully built List, so iterating it after the lock is released does
            // not touch the database again.
            return tasks;
        }
        finally
        {
            _locker.ExitReadLock();
        }
    }

    /// <summary>
    /// Maps the current reader row by column name, so the column order of SELECT * does not matter,
    /// but every named column must exist. ActionId exists only from schema version 3 onward.
    /// StatusCode is read as Int64 and cast straight to the enum, so a stored number with no named
    /// member becomes an unnamed enum value.
    /// </summary>
    private static UploadTask ReadUploadTask(SqliteDataReader reader)
    {
        return new UploadTask
        {
            TaskId = Convert.ToInt64(reader["TaskId"]),
            CreatedOn = ConvertToDateTimeUtc(reader["CreatedOn"]),
            IntegrationId = Convert.ToString(reader["IntegrationId"]),
            ActionId = Convert.ToString(reader["ActionId"]),
            StatusCode = (StatusCodes)Convert.ToInt64(reader["StatusCode"]),
            StatusMessage = Convert.ToString(reader["StatusMessage"]),
            ModifiedOn = ConvertToDateTimeUtc(reader["ModifiedOn"]),
            IsDeleted = Convert.ToBoolean(reader["IsDeleted"]),
            DeletedOn = ParseDateTimeColumnValue(reader, "DeletedOn"),
        };
    }

    /// <summary>
    /// TaskId is not copied onto the model. The owner is already known from the query's WHERE
    /// clause.
    /// </summary>
    private static ClientAuthorisation ReadClientAuthorisation(SqliteDataReader reader)
    {
        return new ClientAuthorisation
        {
            Type = (ClientAuthorisationType)Convert.ToInt32(reader["Type"]),
            OAuthAccessToken = Convert.ToString(reader["OAuthAccessToken"]),
            OAuthExpiryTime = ParseDateTimeColumnValue(reader, "OAuthExpiryTime")
        };
    }

    /// <summary>
    /// Optional text columns fall back to empty strings and ListValues to an empty array. SettingId
    /// and DisplayName have no fallback because their columns are NOT NULL. Password values are
    /// decrypted before the object is built, using the editor type read from the same row.
    /// </summary>
    private static UploadSetting ReadUploadSetting(SqliteDataReader reader)
    {
        var editor_type = (SettingEditorTypes)Convert.ToInt32(reader["EditorType"]);
        var default_value = Convert.ToString(reader["DefaultValue"]);
        var value = Convert.ToString(reader["Value"]);
        if (editor_type == SettingEditorTypes.Password)
        {
            // Password settings are stored encrypted in both DefaultValue and Value, so both are
            // decrypted here; a non-password setting is returned exactly as stored.
            default_value = PasswordEncryptor.AesDecrypt(default_value, System.Text.Encoding.UTF8);
            value = PasswordEncryptor.AesDecrypt(value, System.Text.Encoding.UTF8);
        }
        return new UploadSetting
        {
            SettingId = Convert.ToString(reader["SettingId"]),
            Category = (SettingCategories)Convert.ToInt32(reader["Category"]),
            EditorType = editor_type,
            DisplayName = Convert.ToString(reader["DisplayName"]),
            Tooltip = Convert.ToString(reader["Tooltip"]) ?? string.Empty,
            CheckedValue = Convert.ToString(reader["CheckedValue"]) ?? string.Empty,
            UncheckedValue = Convert.ToString(reader["UncheckedValue"]) ?? string.Empty,
            ListValues = ParseArrayColumnValue(Convert.ToString(reader["ListValues"])) ?? Array.Empty<string>(),
            DefaultValue = default_value ?? string.Empty,
            Value = value ?? string.Empty,
        };
    }

    /// <summary>
    /// Every flag and length column is NOT NULL, so these conversions do not meet NULL. The lengths
    /// use Convert.ToInt32, which throws OverflowException if a stored number is outside the int
    /// range.
    /// </summary>
    private static UploadField ReadUploadField(SqliteDataReader reader)
    {
        return new UploadField
        {
            FieldName = Convert.ToString(reader["FieldName"]),
            StaticValueDefault = Convert.ToString(reader["StaticValueDefault"]) ?? string.Empty,
            DefaultToStaticValue = Convert.ToBoolean(reader["DefaultToStaticValue"]),
            Value = Convert.ToString(reader["Value"]) ?? string.Empty,
            FieldTypes = ParseArrayColumnValue(Convert.ToString(reader["FieldTypes"])),
            SelectedType = Convert.ToString(reader["SelectedType"]),
            SystemMandatory = Convert.ToBoolean(reader["SystemMandatory"]),
            UserMandatoryDefault = Convert.ToBoolean(reader["UserMandatoryDefault"]),
            Mandatory = Convert.ToBoolean(reader["Mandatory"]),
            SystemMaximumLength = Convert.ToInt32(reader["SystemMaximumLength"]),
            UserMaximumLengthDefault = Convert.ToInt32(reader["UserMaximumLengthDefault"]),
            MaximumLength = Convert.ToInt32(reader["MaximumLength"]),
            IsUserCustom = Convert.ToBoolean(reader["IsUserCustom"]),
            IsIgnored = Convert.ToBoolean(reader["IsIgnored"]),
        };
    }

    /// <summary>
    /// StorePath comes back exactly as stored, which for tasks added through AddTask is the path
    /// the file store generated for that task id.
    /// </summary>
    private static UploadFile ReadUploadFile(SqliteDataReader reader)
    {
        return new UploadFile
        {
            Name = Convert.ToString(reader["Name"]),
            Type = (UploadFileTypes)Convert.ToInt32(reader["Type"]),
            Size = Convert.ToInt64(reader["Size"]),
            StorePath = Convert.ToString(reader["StorePath"]),
        };
    }

    /// <summary>
    /// Name is NOT NULL in the table and has no fallback. The other three columns are optional and
    /// fall back to empty strings.
    /// </summary>
    private static UploadedItemReference ReadUploadedItemReference(SqliteDataReader reader)
    {
        return new UploadedItemReference
        {
            Name = Convert.ToString(reader["Name"]),
            Value = Convert.ToString(reader["Value"]) ?? string.Empty,
            DisplayName = Convert.ToString(reader["DisplayName"]) ?? string.Empty,
            DisplayValue = Convert.ToString(reader["DisplayValue"]) ?? string.Empty,
        };
    }

    /// <summary>
    /// EventDate is marked UTC by ConvertToDateTimeUtc, because the column was filled by
    /// CURRENT_TIMESTAMP. The event type is read as Int64 and cast to the enum without a range
    /// check.
    /// </summary>
    private static UploadTaskEvent ReadTaskEvent(SqliteDataReader reader)
    {
        return new UploadTaskEvent
        {
            EventType = (UploadTaskEventTypes)Convert.ToInt64(reader["EventType"]),
            EventDate = ConvertToDateTimeUtc(reader["EventDate"]),
            EventInfo = Convert.ToString(reader["EventInfo"])
        };
    }
    
    /// <summary>
    /// Builds an insert on the given connection but does not run it. The caller owns and disposes
    /// the command and executes it inside its own open transaction. The other CreateInsert builders
    /// follow the same contract.
    /// </summary>
    private static SqliteCommand CreateInsertClientAuthorisationCommand(SqliteConnection connection, long task_id, ClientAuthorisation client_authorisation)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [ClientAuthorisation]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [Type], \r\n" +
                              "                        [OAuthAccessToken],\r\n" +
                              "                        [OAuthExpiryTime]\r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @Type, \r\n" +
                              "                        @OAuthAccessToken,\r\n" +
                              "                        @OAuthExpiryTime\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        // The enum is bound as its value, and ReadClientAuthorisation reads it back with
        // Convert.ToInt32.
        command.Parameters.AddWithValueOrDbNull("@Type", client_authorisation.Type);
        command.Parameters.AddWithValueOrDbNull("@OAuthAccessToken", client_authorisation.OAuthAccessToken);
        // The expiry is converted to UTC before it is stored so that it matches the UTC tagging
        // applied by ConvertToDateTimeUtc on read. A null expiry is stored as NULL and reads back
        // as null.
        command.Parameters.AddWithValueOrDbNull("@OAuthExpiryTime", client_authorisation.OAuthExpiryTime?.ToUniversalTime());
        return command;
    }

    /// <summary>
    /// The column list and the VALUES list must stay in the same order, because SQLite pairs them
    /// by position, not by name. ListValues is flattened to one text value first, and Password
    /// values are encrypted before they are bound.
    /// </summary>
    private static SqliteCommand CreateInsertUploadSettingCommand(SqliteConnection connection, long task_id, UploadSetting setting)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [UploadSetting]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [SettingId], \r\n" +
                              "                        [Category], \r\n" +
                              "                        [DisplayName], \r\n" +
                              "                        [Tooltip], \r\n" +
                              "                        [EditorType], \r\n" +
                              "                        [CheckedValue], \r\n" +
                              "                        [UncheckedValue], \r\n" +
                              "                        [ListValues], \r\n" +
                              "                        [DefaultValue], \r\n" +
                              "                        [Value]\r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @SettingId, \r\n" +
                              "                        @Category, \r\n" +
                              "                        @DisplayName, \r\n" +
                              "                        @Tooltip, \r\n" +
                              "                        @EditorType,\r\n" +
                              "                        @CheckedValue, \r\n" +
                              "                        @UncheckedValue,\r\n" +
                              "                        @ListValues, \r\n" +
                              "                        @DefaultValue,\r\n" +
                              "                        @Value\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        command.Parameters.AddWithValueOrDbNull("@SettingId", setting.SettingId);
        command.Parameters.AddWithValueOrDbNull("@Category", setting.Category);
        command.Parameters.AddWithValueOrDbNull("@DisplayName", setting.DisplayName);
        command.Parameters.AddWithValueOrDbNull("@Tooltip", setting.Tooltip);
        command.Parameters.AddWithValueOrDbNull("@EditorType", setting.EditorType);
        command.Parameters.AddWithValueOrDbNull("@CheckedValue", setting.CheckedValue);
        command.Parameters.AddWithValueOrDbNull("@UncheckedValue", setting.UncheckedValue);
        // ReadUploadSetting reverses this with ParseArrayColumnValue and falls back to an empty
        // array when the column is NULL, so an empty list and a null list both read back as an
        // empty array.
        command.Parameters.AddWithValueOrDbNull("@ListValues", FormatArrayColumnValue(setting.ListValues));
        // Only settings whose editor type is Password are encrypted, and ReadUploadSetting
        // decrypts on the same test. Changing a setting's editor type after it is stored would
        // make the read side treat plain text as ciphertext, or return ciphertext as the value.
        if (setting.EditorType == SettingEditorTypes.Password)
        {
            // DefaultValue and Value are encrypted separately, with the same UTF-8 encoding that
            // ReadUploadSetting passes to AesDecrypt. Using a different encoding on one side would
            // give different text after a round trip.
            command.Parameters.AddWithValueOrDbNull("@DefaultValue", PasswordEncryptor.AesEncrypt(setting.DefaultValue, System.Text.Encoding.UTF8));
            command.Parameters.AddWithValueOrDbNull("@Value", PasswordEncryptor.AesEncrypt(setting.Value, System.Text.Encoding.UTF8));
        }
        else
        {
            command.Parameters.AddWithValueOrDbNull("@DefaultValue", setting.DefaultValue);
            command.Parameters.AddWithValueOrDbNull("@Value", setting.Value);
        }
        return command;
    }

    /// <summary>
    /// Binds all fifteen UploadField columns, TaskId included. As with the other builders, the two
    /// lists in the SQL must stay in matching order.
    /// </summary>
    private static SqliteCommand CreateInsertUploadFieldCommand(SqliteConnection connection, long task_id, UploadField field)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [UploadField]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [FieldName], \r\n" +
                              "                        [IsUserCustom], \r\n" +
                              "                        [StaticValueDefault], \r\n" +
                              "                        [DefaultToStaticValue], \r\n" +
                              "                        [Value], \r\n" +
                              "                        [FieldTypes], \r\n" +
                              "                        [SelectedType], \r\n" +
                              "                        [SystemMandatory], \r\n" +
                              "                        [UserMandatoryDefault], \r\n" +
                              "                        [Mandatory], \r\n" +
                              "                        [SystemMaximumLength], \r\n" +
                              "                        [UserMaximumLengthDefault], \r\n" +
                              "                        [MaximumLength], \r\n" +
                              "                        [IsIgnored]\r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @FieldName, \r\n" +
                              "                        @IsUserCustom, \r\n" +
                              "                        @StaticValueDefault, \r\n" +
                              "                        @DefaultToStaticValue, \r\n" +
                              "                        @Value,\r\n" +
                              "                        @FieldTypes, \r\n" +
                              "                        @SelectedType,\r\n" +
                              "                        @SystemMandatory, \r\n" +
                              "                        @UserMandatoryDefault,\r\n" +
                              "                        @Mandatory,\r\n" +
                              "                        @SystemMaximumLength, \r\n" +
                              "                        @UserMaximumLengthDefault, \r\n" +
                              "                        @MaximumLength, \r\n" +
                              "                        @IsIgnored\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        command.Parameters.AddWithValueOrDbNull("@FieldName", field.FieldName);
        command.Parameters.AddWithValueOrDbNull("@IsUserCustom", field.IsUserCustom);
        command.Parameters.AddWithValueOrDbNull("@StaticValueDefault", field.StaticValueDefault);
        command.Parameters.AddWithValueOrDbNull("@DefaultToStaticValue", field.DefaultToStaticValue);
        command.Parameters.AddWithValueOrDbNull("@Value", field.Value);
        // This uses the same quoted comma format as ListValues. ReadUploadField turns it back into
        // a list with ParseArrayColumnValue.
        command.Parameters.AddWithValueOrDbNull("@FieldTypes", FormatArrayColumnValue(field.FieldTypes));
        command.Parameters.AddWithValueOrDbNull("@SelectedType", field.SelectedType);
        command.Parameters.AddWithValueOrDbNull("@SystemMandatory", field.SystemMandatory);
        command.Parameters.AddWithValueOrDbNull("@UserMandatoryDefault", field.UserMandatoryDefault);
        command.Parameters.AddWithValueOrDbNull("@Mandatory", field.Mandatory);
        command.Parameters.AddWithValueOrDbNull("@SystemMaximumLength", field.SystemMaximumLength);
        command.Parameters.AddWithValueOrDbNull("@UserMaximumLengthDefault", field.UserMaximumLengthDefault);
        command.Parameters.AddWithValueOrDbNull("@MaximumLength", field.MaximumLength);
        command.Parameters.AddWithValueOrDbNull("@IsIgnored", field.IsIgnored);
        return command;
    }

    /// <summary>
    /// StorePath is bound straight from the object. AddTask sets it from the file store before
    /// calling this builder, and UpdateTask passes whatever path the object already holds.
    /// </summary>
    private static SqliteCommand CreateInsertUploadFileCommand(SqliteConnection connection, long task_id, UploadFile file)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [UploadFile]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [Name], \r\n" +
                              "                        [Size],\r\n" +
                              "                        [Type], \r\n" +
                              "                        [StorePath]\r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @Name, \r\n" +
                              "                        @Size,\r\n" +
                              "                        @Type, \r\n" +
                              "                        @StorePath\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        command.Parameters.AddWithValueOrDbNull("@Name", file.Name);
        command.Parameters.AddWithValueOrDbNull("@Size", file.Size);
        command.Parameters.AddWithValueOrDbNull("@Type", file.Type);
        command.Parameters.AddWithValueOrDbNull("@StorePath", file.StorePath);
        return command;
    }

    private static SqliteCommand CreateInsertUploadedItemReferenceCommand(SqliteConnection connection, long task_id, UploadedItemReference item_reference)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [UploadedItemReference]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [Name], \r\n" +
                              "                        [Value], \r\n" +
                              "                        [DisplayName], \r\n" +
                              "                        [DisplayValue] \r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @Name, \r\n" +
                              "                        @Value, \r\n" +
                              "                        @DisplayName, \r\n" +
                              "                        @DisplayValue\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        command.Parameters.AddWithValueOrDbNull("@Name", item_reference.Name);
        command.Parameters.AddWithValueOrDbNull("@Value", item_reference.Value);
        command.Parameters.AddWithValueOrDbNull("@DisplayName", item_reference.DisplayName);
        command.Parameters.AddWithValueOrDbNull("@DisplayValue", item_reference.DisplayValue);
        return command;
    }

    /// <summary>
    /// EventDate comes from CURRENT_TIMESTAMP in the SQL rather than from a parameter, so each
    /// event is timed by SQLite's UTC clock when the insert runs. event_info may be null, which is
    /// what AddTask and SoftDeleteTask pass.
    /// </summary>
    private static SqliteCommand CreateInsertTaskEventCommand(SqliteConnection connection, long task_id, UploadTaskEventTypes event_type, string? event_info)
    {
        var command = connection.CreateCommand();
        command.CommandType = CommandType.Text;
        command.CommandText = "INSERT INTO [TaskEvent]\r\n" +
                              "                    (\r\n" +
                              "                        [TaskId], \r\n" +
                              "                        [EventType], \r\n" +
                              "                        [EventDate], \r\n" +
                              "                        [EventInfo]\r\n" +
                              "                    ) VALUES (\r\n" +
                              "                        @TaskId,\r\n" +
                              "                        @EventType, \r\n" +
                              "                        CURRENT_TIMESTAMP, \r\n" +
                              "                        @Eventinfo\r\n" +
                              "                    );";
        command.Parameters.AddWithValueOrDbNull("@TaskId", task_id);
        // The enum is bound directly. ReadTaskEvent reads it back with Convert.ToInt64 and casts
        // it.
        command.Parameters.AddWithValueOrDbNull("@EventType", event_type);
        // The placeholder is spelled @Eventinfo, with a lower-case i, and matches the name in the
        // SQL text above. A rename must change both places together.
        command.Parameters.AddWithValueOrDbNull("@Eventinfo", event_info);
        return command;
    }

    /// <summary>
    /// This attribute only guides the compiler's nullable analysis. It adds no check when the code
    /// runs.
    /// </summary>
    [return: NotNullIfNotNull("array_values")]
    private static string? FormatArrayColumnValue(IEnumerable<string>? array_values)
    {
        // Both null and empty input map to NULL in the column, so the two cannot be told apart
        // after a round trip.
        if (array_values == null || array_values.Count() == 0)
        {
            return null;
        }
        // Each value is quoted before being joined with commas, so a comma inside a value survives
        // the split on read. For example, a and b,c are stored as "a","b,c".
        var quoted_values = array_values.QuoteValues("\"");
        return string.Join(",", quoted_values);
    }

    [return: NotNullIfNotNull("column_value")]
    private static IEnumerable<string>? ParseArrayColumnValue(string? column_value)
    {
        // An empty string is treated like NULL, so a column holding empty text reads back as null
        // rather than as an empty list.
        if (string.IsNullOrEmpty(column_value))
        {
            return null;
        }
        // The true argument is passed to SplitExtended to match the quoting applied by
        // FormatArrayColumnValue, so that the stored form splits back into the original values.
        return column_value.SplitExtended(",", true).ToList();
    }

    /// <summary>
    /// This looks up the column by ordinal so that NULL can be detected first. Without that check,
    /// Convert.ToDateTime on DBNull would throw.
    /// </summary>
    private static DateTime? ParseDateTimeColumnValue(SqliteDataReader reader, string column_name)
    {
        var ord = reader.GetOrdinal(column_name);
        if (reader.IsDBNull(ord))
        {
            return null;
        }
        // The value is fetched with the ordinal already found, rather than looking the column name
        // up a second time.
        return ConvertToDateTimeUtc(reader[ord]);
    }

    /// <summary>
    /// Used directly for the NOT NULL date columns and, through ParseDateTimeColumnValue, for the
    /// nullable ones. Passing DBNull here would make Convert.ToDateTime throw, which is why the
    /// nullable columns go through the wrapper.
    /// </summary>
    private static DateTime ConvertToDateTimeUtc(object input)
    {
        // SQLite stores DATETIME defaults such as CURRENT_TIMESTAMP as UTC text with no zone
        // marker, so Convert.ToDateTime returns an Unspecified kind. SpecifyKind tags it as UTC
        // without shifting the clock value.
        return DateTime.SpecifyKind(Convert.ToDateTime(input), DateTimeKind.Utc);
    }

    /// <summary>
    /// Only the lock is released here, because no connection is held between calls. Any call made
    /// after Dispose fails when it tries to enter the lock.
    /// </summary>
    public void Dispose()
    {
        _locker.Dispose();
    }
}
