/*
 * Manages upload tasks kept in a repository, with their files kept in a file store, and hands
 * tasks to a background processor for upload. Callers add, update, start, cancel, soft-delete and
 * read tasks, and they read, write and check task files. Apart from cancelling, each change to an
 * existing task first takes a per-task lock from a locker shared with the processor. It then
 * refuses to act on a task that is queued, processing, deleted or completed wherever that matters.
 * Run is called before the other methods: it loads the repository, starts the workers, re-queues
 * unfinished tasks and starts a timer whose ticks purge old deleted or completed tasks, removing
 * both their files and their records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using PriraTor.IntegrationServices.UploadTasks.DataModels;
using PriraTor.IntegrationServices.UploadTasks.Exceptions;
using Microsoft.Extensions.Logging;
using Timer = System.Timers.Timer;

namespace PriraTor.IntegrationServices.UploadTasks
{
    internal class UploadTaskService : IUploadTaskService, IDisposable
    {
        /// <summary>
        /// Settings passed to Run. For either retention setting, -1 or any lower value turns that
        /// kind of purge off. A value of 0 removes a matching task at the first tick after it
        /// becomes eligible, and N keeps it until more than N days have passed.
        /// </summary>
        internal class StartOptions
        {
            public int UploadWorkerThreadCount { get; set; }
            public int DaysToKeepCompletedUploadTasks { get; set; }
            public int DaysToKeepDeletedUploadTasks { get; set; }
        }

        private const double CLEANUP_TIMER_INTERVAL = 900000D;//15 mins
        /// <summary>
        /// Both lock waits are three seconds. When a wait runs out, the public method throws
        /// InvalidOperationException instead of blocking any longer.
        /// </summary>
        private static readonly TimeSpan READ_LOCK_TIMEOUT = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan WRITE_LOCK_TIMEOUT = TimeSpan.FromSeconds(3);

        private readonly ILogger _logger;
        private readonly UploadTaskRepository _repository;
        private readonly UploadFileStore _fileStore;
        private readonly UploadTaskProcessor _processor;
        private readonly UploadTaskJobFactory _taskJobFactory;
        /// <summary>
        /// Created here and passed to the processor, so calls to this service and the processor's
        /// workers contend for the same per-task locks.
        /// </summary>
        private readonly UploadTaskLocker _taskLocker;
        /// <summary>
        /// Fires repeatedly because AutoReset is true, and raises Elapsed on a thread-pool thread.
        /// It is started only by Run, so _startOptions is already set when the handler reads it.
        /// </summary>
        private readonly Timer _cleanupTimer;
        /// <summary>
        /// Held while a purge runs. Overlapping ticks therefore run one after another, and
        /// StopCleanupTimer can use it to wait for a running purge.
        /// </summary>
        private readonly Object _timerSync = new Object();
        private StartOptions _startOptions;
        /// <summary>
        /// Set at the start of Dispose, so a purge that begins after that returns at once.
        /// </summary>
        private bool _isDisposed;

        public UploadTaskService(ILogger<UploadTaskService> logger,
            UploadTaskRepository repository, UploadFileStore file_store,
            UploadTaskJobFactory task_job_factory)
        {
            _logger = logger;
            _repository = repository;
            _taskJobFactory = task_job_factory;
            _fileStore = file_store;

            _taskLocker = new UploadTaskLocker(logger, LogLevel.Debug);
            _processor = new UploadTaskProcessor(logger, _repository, _taskJobFactory, _taskLocker);

            _cleanupTimer = new Timer();
            _cleanupTimer.AutoReset = true;
            _cleanupTimer.Elapsed += CleanupTimer_TimerElapsed;
            _cleanupTimer.Interval = CLEANUP_TIMER_INTERVAL;
        }

        /// <summary>
        /// Order matters here. AddPendingTasksToQueue reads the repository, so Load comes first,
        /// and the workers are started before tasks are queued. The timer starts last, and the
        /// first purge happens one full interval after this call because Timer.Start does not fire
        /// immediately.
        /// </summary>
        public void Run(StartOptions start_options)
        {
            _startOptions = start_options;

            _logger.LogInformation("Loading UploadTaskRepository");
            _repository.Load();

            _logger.LogInformation("Starting UploadTaskProcessor");
            _processor.Start(_startOptions.UploadWorkerThreadCount);

            _logger.LogInformation("Adding pending tasks to queue");
            AddPendingTasksToQueue();

            StartCleanupTimer();
        }

        /// <summary>
        /// Reads summaries only, and StartTask re-reads each task in full under its lock. The inner
        /// catch stops one failing task, such as one whose lock times out or that is already
        /// queued, from stopping the rest. The outer catch covers a failure of GetAll itself.
        /// Errors are logged and never thrown, so Run goes on to start the timer.
        /// </summary>
        private void AddPendingTasksToQueue()
        {
            try
            {
                var pending_tasks = GetAll(false);
                foreach (var pending_task in pending_tasks)
                {
                    try
                    {
                        // Deleted tasks are skipped even when still Waiting. Completed tasks and
                        // any other status fall through the switch untouched.
                        if (pending_task.IsDeleted) continue;
                        switch (pending_task.StatusCode)
                        {
                            case StatusCodes.Waiting:
                            // Tasks left Running, for example when the service stopped mid
                            // upload, are queued again along with Waiting ones.
                            case StatusCodes.Running:
                                StartTask(pending_task.TaskId);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("{ex}", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// No task lock is taken. Validation runs on the caller's object first, and it requires a
        /// file list, unlike the update path. Only then are the task and the file store passed to
        /// the repository.
        /// </summary>
        public void AddTask(UploadTask upload_task)
        {
            if (upload_task == null) throw new ArgumentNullException(nameof(upload_task));

            CreateTaskValidation(upload_task);

            _repository.AddTask(upload_task, _fileStore);
        }

        /// <summary>
        /// Validation runs before the lock is requested, so bad input is rejected without waiting.
        /// Only the five properties below are copied onto the stored task; status, files and
        /// deletion state stay as stored. UpdateTaskValidation does not look at UploadFiles either.
        /// </summary>
        public void UpdateTask(UploadTask upload_task)
        {
            if (upload_task == null) throw new ArgumentNullException(nameof(upload_task));
            UpdateTaskValidation(upload_task);

            if (!_taskLocker.TryGetLock(upload_task.TaskId, LockTypes.Write, WRITE_LOCK_TIMEOUT, nameof(UpdateTask), out var upgradeable_lock_hodler))
                throw new InvalidOperationException("Unable to acquire write lock");

            using (upgradeable_lock_hodler)
            {
                // Checked after the write lock is granted: a queued or running task is still
                // rejected even though the lock was obtained.
                if (_processor.IsQueuedOrProcessing(upload_task.TaskId))
                    throw new InvalidOperationException("Upload task cannot be modified whilst it is queued for processing");

                // Edits the stored task read in full, not the caller's object. Properties this
                // method does not copy therefore keep their current stored values.
                UploadTask pending_upload_task = _repository.GetTask(upload_task.TaskId, UploadTaskReadModes.Full)
                    ?? throw new UploadTaskNotFoundException(upload_task.TaskId);

                if (pending_upload_task.IsDeleted)
                    throw new InvalidOperationException("Upload task cannot be modified after it is deleted");
                if (pending_upload_task.StatusCode == StatusCodes.Completed)
                    throw new InvalidOperationException("Upload task cannot be modified after it has completed");

                pending_upload_task.IntegrationId = upload_task.IntegrationId;
                pending_upload_task.ActionId = upload_task.ActionId;
                pending_upload_task.ClientAuthorisation = upload_task.ClientAuthorisation;
                pending_upload_task.UploadSettings = upload_task.UploadSettings;
                pending_upload_task.UploadFields = upload_task.UploadFields;

                _logger.LogInformation($"Updating upload task {upload_task.TaskId}");
                _repository.UpdateTask(pending_upload_task, UploadTaskEventTypes.UpdatedProperties, null);
            }
        }

        /// <summary>
        /// Checks run in this order: already queued, not found, deleted, completed. A task that
        /// passes is handed to the processor together with the lock holder. Each failure throws,
        /// which AddPendingTasksToQueue catches and logs during start-up.
        /// </summary>
        public void StartTask(long task_id)
        {
            //only hold a read lock so that the task is viewable whilst queued
            if (!_taskLocker.TryGetLock(task_id, LockTypes.UpgradeableRead, READ_LOCK_TIMEOUT, nameof(StartTask), out var read_lock_holder))
                throw new InvalidOperationException("Unable to acquire upgradeable read lock");

            using (read_lock_holder)
            {
                if (_processor.IsQueuedOrProcessing(task_id))
                    throw new InvalidOperationException($"Upload task {task_id} is already queued for processing");

                UploadTask start_upload_task = _repository.GetTask(task_id, UploadTaskReadModes.Full);
                if (start_upload_task == null)
                    throw new UploadTaskNotFoundException(task_id);

                if (start_upload_task.IsDeleted)
                    throw new InvalidOperationException("Upload task cannot be started after it is deleted");
                if (start_upload_task.StatusCode == StatusCodes.Completed)
                    throw new InvalidOperationException("Upload task cannot be started after it has completed");

                _processor.AddJobToQueue(task_id, read_lock_holder);//release the read lock and acquire write lock within processor
            }
        }

        /// <summary>
        /// No task lock is taken. The method only checks that the processor has the task queued or
        /// running, then asks the processor to cancel it. An idle task makes it throw.
        /// </summary>
        public void CancelTask(long task_id)
        {
            if (!_processor.IsQueuedOrProcessing(task_id))
                throw new InvalidOperationException("Upload task is not queued for processing");

            _processor.CancelJob(task_id);
        }

        /// <summary>
        /// Under a write lock, marks the task deleted instead of removing it. The record and its
        /// files stay until a purge finds the deletion older than DaysToKeepDeletedUploadTasks. A
        /// queued or running task must be cancelled before it can be deleted, and deleting twice
        /// throws.
        /// </summary>
        public void DeleteTask(long task_id)
        {
            if (!_taskLocker.TryGetLock(task_id, LockTypes.Write, WRITE_LOCK_TIMEOUT, nameof(DeleteTask), out var write_lock_holder))
                throw new InvalidOperationException("Unable to acquire write lock");

            using (write_lock_holder)
            {
                if (_processor.IsQueuedOrProcessing(task_id))
                    throw new InvalidOperationException("Upload task cannot be deleted whilst it is queue for processing");

                UploadTask pending_upload_task = _repository.GetTask(task_id, UploadTaskReadModes.Full);
                if (pending_upload_task == null)
                    throw new UploadTaskNotFoundException(task_id);

                if (pending_upload_task.IsDeleted)
                    throw new InvalidOperationException("Upload task has already been deleted");

                _logger.LogInformation($"Updating upload task {task_id}");
                _repository.SoftDeleteTask(pending_upload_task);
            }
        }

        /// <summary>
        /// Reads the task in full mode and throws UploadTaskNotFoundException instead of returning
        /// null.
        /// </summary>
        public UploadTask GetTask(long task_id)
        {
            //no lock required here as repo get operation returns a clone and not the original
            UploadTask task = _repository.GetTask(task_id, UploadTaskReadModes.Full);

            if (task == null)
                throw new UploadTaskNotFoundException(task_id);

            return task;
        }

        /// <summary>
        /// With include_details false, the repository is asked for summaries. This is the same read
        /// mode that AddPendingTasksToQueue and PurgeExpiredUploadTasks use.
        /// </summary>
        public IEnumerable<UploadTask> GetAll(bool include_details)
        {
            UploadTaskReadModes read_mode = include_details ? UploadTaskReadModes.Full : UploadTaskReadModes.Summary;
            return _repository.GetAll(read_mode);
        }

        /// <summary>
        /// The date test is strict, so a task whose ModifiedOn equals modified_after is left out.
        /// The LINQ Where is deferred and runs only when the result is enumerated.
        /// </summary>
        public IEnumerable<UploadTask> Where(DateTime modified_after, bool include_details)
        {
            UploadTaskReadModes read_mode = include_details ? UploadTaskReadModes.Full : UploadTaskReadModes.Summary;
            return _repository.GetAll(read_mode).Where(task => task.ModifiedOn > modified_after);
        }

        /// <summary>
        /// File names match case-insensitively in the current culture, the same rule
        /// ValidateUploadFiles uses for duplicates, so "Scan.PDF" finds "scan.pdf". A null
        /// UploadFiles list gives FileEntryNotFoundException. The read lock covers only the lookup
        /// and the opening of the stream; it is released on return, and the caller then reads and
        /// disposes the stream.
        /// </summary>
        public Stream ReadTaskFile(long task_id, string name)
        {
            if (!_taskLocker.TryGetLock(task_id, LockTypes.Read, READ_LOCK_TIMEOUT, nameof(ReadTaskFile), out var read_lock_holder))
                throw new InvalidOperationException("Unable to acquire read lock");

            using (read_lock_holder)
            {
                UploadTask task = _repository.GetTask(task_id, UploadTaskReadModes.Full);
                if (task == null)
                    throw new UploadTaskNotFoundException(task_id);

                UploadFile file = task.UploadFiles?.FirstOrDefault(file => string.Equals(file.Name, name, StringComparison.CurrentCultureIgnoreCase));
                if (file == null)
                    throw new FileEntryNotFoundException(task_id, name);

                return _fileStore.OpenReadStream(file);
            }
        }

        /// <summary>
        /// Holds a write lock for the whole copy. With append true, writing starts at the current
        /// end of the file; with append false, any existing content is cut to zero length first.
        /// Example: appending 50 bytes to a 100-byte file gives lastPosition 100, a new length of
        /// 150, bytes_written 50 and a return value of 150. Without append, the file is cut to 0,
        /// lastPosition is 0, and 50 is returned.
        /// </summary>
        public long WriteTaskFile(long task_id, string name, Stream content, bool append)
        {
            if (!_taskLocker.TryGetLock(task_id, LockTypes.Write, WRITE_LOCK_TIMEOUT, nameof(WriteTaskFile), out var write_lock_holder))
                throw new InvalidOperationException("Unable to acquire write lock");

            using (write_lock_holder)
            {
                UploadTask task = _repository.GetTask(task_id, UploadTaskReadModes.Full);
                if (task == null)
                    throw new UploadTaskNotFoundException(task_id);

                UploadFile file = task.UploadFiles?.FirstOrDefault(file => string.Equals(file.Name, name, StringComparison.CurrentCultureIgnoreCase));
                if (file == null)
                    throw new FileEntryNotFoundException(task_id, name);

                using (FileStream fileStream = _fileStore.OpenWriteStream(file))
                {
                    if (append)
                    {
                        _logger.LogDebug("Seeking end of file");
                        fileStream.Seek(0, SeekOrigin.End);
                    }
                    else if (fileStream.Length > 0)
                    {
                        //if we are not appending or at start of file then reset the content
                        _logger.LogDebug("Overwritting file content");
                        fileStream.SetLength(0);
                    }

                    // Length before the copy. The copy that follows reads content from its current
                    // position and is waited on synchronously, so it finishes while the write lock
                    // is still held.
                    long lastPosition = fileStream.Length;

                    //copy content
                    content.CopyToAsync(fileStream).GetAwaiter().GetResult();

                    //save changes
                    fileStream.Flush();

                    long bytes_written = fileStream.Length - lastPosition;

                    // Records the write as a task event with the byte count and the new size. This
                    // happens after the flush and inside the lock.
                    _repository.AddEvent(task, UploadTaskEventTypes.PostedFileContent, $"Filename='{name}' ContentLength={bytes_written} Append={append} NewFileSize={fileStream.Length}");

                    //return the size of the file
                    return fileStream.Length;
                }
            }
        }

        /// <summary>
        /// Passes only when the stored file's length equals the declared Size; a file that is
        /// shorter or longer throws UploadFileIncompleteException. Example: Size 1000 with 600
        /// bytes written so far throws, and after another 400-byte append the check passes. The
        /// lookup matches ReadTaskFile, but here the stream is disposed before the lock is
        /// released.
        /// </summary>
        public void ValidateTaskFile(long task_id, string name)
        {
            if (!_taskLocker.TryGetLock(task_id, LockTypes.Read, READ_LOCK_TIMEOUT, nameof(ReadTaskFile), out var read_lock_holder))
                throw new InvalidOperationException("Unable to acquire read lock");

            using (read_lock_holder)
            {
                UploadTask task = _repository.GetTask(task_id, UploadTaskReadModes.Full);
                if (task == null)
                    throw new UploadTaskNotFoundException(task_id);

                UploadFile file = task.UploadFiles?.FirstOrDefault(file => string.Equals(file.Name, name, StringComparison.CurrentCultureIgnoreCase));
                if (file == null)
                    throw new FileEntryNotFoundException(task_id, name);

                using var file_stream = _fileStore.OpenReadStream(file);
                if (file_stream.Length != file.Size)
                    throw new UploadFileIncompleteException(task_id, name);
            }
        }

        /// <summary>
        /// Skips the purge entirely, without taking the lock, when both retention settings are
        /// below 0.
        /// </summary>
        private void CleanupTimer_TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (_startOptions.DaysToKeepCompletedUploadTasks > -1
                || _startOptions.DaysToKeepDeletedUploadTasks > -1)
            {
                lock (_timerSync)
                {
                    PurgeExpiredUploadTasks();
                }
            }
        }

        /// <summary>
        /// Runs under _timerSync. It loads summaries of all tasks and decides removal task by task.
        /// Deleted tasks are judged by days since DeletedOn; then, if not already chosen, completed
        /// tasks are judged by days since ModifiedOn, so a task that is both deleted and completed
        /// can be removed under either rule. Example: with DaysToKeepCompletedUploadTasks 30, a
        /// task last modified 30.5 days ago is removed because 30.5 &gt; 30, while one at 29.9 days
        /// waits for a later tick.
        /// </summary>
        private void PurgeExpiredUploadTasks()
        {
            if (_isDisposed) return;

            try
            {
                _logger.LogInformation($"Cleaning up expired upload tasks");
                //retrieve only summary as files not required for deletion
                IEnumerable<UploadTask> tasks = _repository.GetAll(UploadTaskReadModes.Summary);

                foreach (UploadTask task in tasks)
                {
                    try
                    {
                        bool removeTask = false;

                        //deleted
                        if (_startOptions.DaysToKeepDeletedUploadTasks > -1 && task.IsDeleted)
                        {
                            // If a deleted task has no DeletedOn, Value throws. The per-task catch
                            // logs this and moves on to the next task.
                            double daysSinceDeleted = (DateTime.Now - task.DeletedOn.Value).TotalDays;
                            if (daysSinceDeleted > _startOptions.DaysToKeepDeletedUploadTasks)
                            {
                                _logger.LogInformation($"Upload task {task.TaskId} was deleted {Convert.ToInt32(daysSinceDeleted)} days ago, removing from repository");
                                removeTask = true;
                            }
                        }

                        //completed
                        if (!removeTask && _startOptions.DaysToKeepCompletedUploadTasks > -1 && task.StatusCode == StatusCodes.Completed)
                        {
                            double daysSinceCompleted = (DateTime.Now - task.ModifiedOn).TotalDays;
                            if (daysSinceCompleted > _startOptions.DaysToKeepCompletedUploadTasks)
                            {
                                _logger.LogInformation($"Upload task {task.TaskId} was completed {Convert.ToInt32(daysSinceCompleted)} days ago, removing from repository");
                                removeTask = true;
                            }
                        }

                        if (removeTask)
                        {
                            // Files are removed before the record, both under the write lock. If
                            // the lock is not granted, the task is left in place and tried again
                            // at the next tick.
                            if (_taskLocker.TryGetLock(task.TaskId, LockTypes.Write, "DeletedExpiredTask", out var lock_holder))
                            {
                                using (lock_holder)
                                {
                                    //delete files
                                    _fileStore.DeleteTaskDirectory(task.TaskId);
                                    //delete tasks
                                    _repository.DeleteTask(task.TaskId);
                                }
                            }
                            else
                            {
                                _logger.LogWarning($"Unable to write lock upload task {task.TaskId} for removal");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("{ex}", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// Checks IntegrationId, then settings, fields and files, throwing at the first problem
        /// found. UploadSettings and UploadFields may be null, but a valid file list is required.
        /// </summary>
        private static void CreateTaskValidation(UploadTask upload_task)
        {
            if (string.IsNullOrEmpty(upload_task.IntegrationId))
                throw new Exception("Value cannot be null or empty. Class=UploadTask, Field=IntegrationId");
            ValidateUploadSettings(upload_task.UploadSettings);
            ValidateUploadFields(upload_task.UploadFields);
            ValidateUploadFiles(upload_task.UploadFiles);
        }

        private static void UpdateTaskValidation(UploadTask upload_task)
        {
            if (string.IsNullOrEmpty(upload_task.IntegrationId))
                throw new Exception("Value cannot be null or empty. Class=UploadTask, Field=IntegrationId");
            ValidateUploadSettings(upload_task.UploadSettings);
            ValidateUploadFields(upload_task.UploadFields);
        }

        /// <summary>
        /// An empty SettingId throws before duplicates are checked. Duplicate ids are found with
        /// default string equality, which is case-sensitive, so "A" and "a" may both appear.
        /// </summary>
        private static void ValidateUploadSettings(IEnumerable<UploadSetting> upload_settings)
        {
            if (upload_settings == null) return;

            foreach (var upload_setting in upload_settings)
            {
                if (string.IsNullOrEmpty(upload_setting.SettingId))
                    throw new Exception("Value cannot be null or empty. Class=UploadSetting, Field=SettingId");
            }

            //duplicates not allowed
            if (upload_settings.GroupBy(setting => setting.SettingId).Where(group => group.Count() > 1).Select(group => group.Key).ToList().Any())
                throw new Exception("Duplicate ids are not allowed. Class=UploadSetting, Field=SettingId");
        }

        /// <summary>
        /// Each field needs a name, at least one FieldTypes entry and a SelectedType. Duplicate
        /// names are found case-sensitively.
        /// </summary>
        private static void ValidateUploadFields(IEnumerable<UploadField> upload_fields)
        {
            if (upload_fields == null) return;

            foreach (var upload_field in upload_fields)
            {
                if (string.IsNullOrEmpty(upload_field.FieldName))
                    throw new Exception("Value cannot be null or empty. Class=UploadField, Field=FieldName");
                if (upload_field.FieldTypes == null || upload_field.FieldTypes.Count() == 0)
                    throw new Exception("Array must have at least 1 value. Class=UploadField, Field=FieldTypes");
                if (string.IsNullOrEmpty(upload_field.SelectedType))
                    throw new Exception("Value cannot be null or empty. Class=UploadField, Field=SelectedType");
            }

            //duplicates not allowed
            if (upload_fields.GroupBy(field => field.FieldName).Where(group => group.Count() > 1).Select(group => group.Key).ToList().Any())
                throw new Exception("Duplicate names are not allowed. Class=UploadField, Field=FieldName");
        }

        /// <summary>
        /// A null list counts as 0 documents and fails the first check, so the loop below never
        /// sees null. One Document plus one Index passes, while two Documents or two Indexes fail.
        /// Names are then compared case-insensitively in the current culture, so "Doc.pdf" and
        /// "doc.PDF" clash.
        /// </summary>
        private static void ValidateUploadFiles(IEnumerable<UploadFile> upload_files)
        {
            //need exactly 1 document
            if ((upload_files?.Where(file => file.Type == UploadFileTypes.Document).Count() ?? 0) != 1)
                throw new ArgumentException("Task must have exactly 1 upload file of type DOCUMENT");
            //cannot have more than 1 index
            if ((upload_files?.Where(file => file.Type == UploadFileTypes.Index).Count() ?? 0) > 1)
                throw new ArgumentException("Task cannot have more than 1 upload file of type INDEX");

            foreach (var upload_file in upload_files)
            {
                if (string.IsNullOrEmpty(upload_file.Name))
                    throw new Exception("File name cannot be null or empty");
                if (upload_file.Name.Any(c => Path.GetInvalidFileNameChars().Contains(c)))
                    throw new Exception("File name cannot include invalid filename characters");
                // "a.txt" gives ".txt", which trims to "txt" and passes, while "readme" fails.
                // Trim('.') makes a dot with nothing after it count as no extension.
                if (Path.GetExtension(upload_file.Name).Trim('.').Count() == 0)
                    throw new Exception("File name must include an extension");
                // A Size of 0 is allowed.
                if (upload_file.Size < 0)
                    throw new Exception("File size must be greater than or equal to 0");
            }

            //duplicate filenames are not allowed
            if (upload_files.GroupBy(file => file.Name, StringComparer.CurrentCultureIgnoreCase).Where(group => group.Count() > 1).Select(group => group.Key).ToList().Any())
                throw new Exception("Duplicate names are not allowed. Class=UploadFile, Field=Name");
        }

        /// <summary>
        /// The Enabled check means a second call does not restart the interval.
        /// </summary>
        private void StartCleanupTimer()
        {
            if (!_cleanupTimer.Enabled)
            {
                _logger.LogInformation("Starting upload task cleanup timer");
                _cleanupTimer.Start();
            }
        }

        /// <summary>
        /// Timer.Stop does not wait for a handler that is already running. This method therefore
        /// tries to take _timerSync for up to two seconds and releases it at once. If a purge is
        /// still running after that, shutdown carries on regardless.
        /// </summary>
        private void StopCleanupTimer()
        {
            if (_cleanupTimer.Enabled)
            {
                _logger.LogInformation("Stopping upload task cleanup timer");
                _cleanupTimer.Stop();
                if (Monitor.TryEnter(_timerSync, TimeSpan.FromSeconds(2)))//give timer elapsed event some time to complete if in progress
                    Monitor.Exit(_timerSync);
            }
        }

        /// <summary>
        /// _isDisposed is set before the timer stops, so a tick that reaches
        /// PurgeExpiredUploadTasks from then on returns at once. The timer is stopped and disposed
        /// before the repository, processor and locker that a purge uses. Exceptions are logged,
        /// not thrown, and a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (!_isDisposed)
                {
                    _isDisposed = true;
                    StopCleanupTimer();
                    _cleanupTimer.Dispose();
                    _repository.Dispose();
                    _processor.Dispose();
                    _taskLocker.Dispose();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }
    }
}
