using PriraTor.IntegrationServices.UploadTasks.DataModels;
using PriraTor.IntegrationServices.UploadTasks.Exceptions;
using Microsoft.Extensions.Logging;

namespace PriraTor.IntegrationServices.UploadTasks
{
    /// <summary>
    /// Provides a foreground service for managing upload tasks.
    /// </summary>
    /// <remarks>
    /// This service class maintains a queue of upload tasks and performs the uploads using a dedicated number
    /// of threads to support concurrency. The tasks are run as jobs on the threads. The service should be started during
    /// application initialisation and stopped during shutdown.
    /// </remarks>
    internal class UploadTaskProcessor : IDisposable
    {
        private readonly object _locker;
        private readonly ILogger _logger;
        private readonly UploadTaskRepository _repository;
        private readonly UploadTaskJobFactory _taskJobFactory;
        private readonly UploadTaskLocker _taskLocker;
        private readonly Queue<UploadTaskJob> _jobsQueue;
        private readonly List<UploadTaskJob> _activeJobs;
        private readonly List<Thread> _threads;
        private readonly CancellationTokenSource _cts;
        private bool _isDisposed;


        public UploadTaskProcessor(ILogger logger, UploadTaskRepository repository, UploadTaskJobFactory task_job_factory, UploadTaskLocker task_locker)
        {
            _logger = logger;
            _repository = repository;
            _taskJobFactory = task_job_factory;
            _taskLocker = task_locker;
            _locker = new object();
            _cts = new CancellationTokenSource();
            _jobsQueue = new Queue<UploadTaskJob>();
            _activeJobs = new List<UploadTaskJob>();
            _threads = new List<Thread>();
        }

        /// <summary>
        /// Starts the number of specified threads for processing upload tasks.
        /// </summary>
        public void Start(int thread_count)
        {
            _logger.LogInformation($"Starting {thread_count} upload worker threads");
            _threads.Clear();
            for (int i = 0; i < thread_count; i++)
            {
                // All threads share one token, so a Stop followed by a new Start creates workers
                // that see the already cancelled token and exit at once.
                var thread = new Thread(() => ProcessNextJob(_cts.Token)) { Name = $"UploadTaskWorker{i + 1}" };
                _threads.Add(thread);
                thread.Start();
            }
        }

        /// <summary>
        /// Stops upload task processing.
        /// </summary>
        /// <remarks>This method signals the worker threads to stop and waits for them to terminate. Any queued
        /// but not yet started jobs remain in the queue.</remarks>
        public void Stop()
        {
            try
            {
                lock (_locker)
                {
                    // Abort the upload worker threads
                    _logger.LogInformation("Aborting upload worker threads");
                    // Cancelling before PulseAll, both under the lock, means every waiting worker
                    // sees the cancelled token as soon as it wakes. If the pulse came first, a
                    // worker could wake, find the token unset and the queue empty, and wait again,
                    // so Join would never return.
                    _cts.Cancel();
                    Monitor.PulseAll(_locker);
                }
                // Wait for the upload worker threads to terminate
                _threads.ForEach(thread => thread.Join());
            }
            finally
            {
                // The list is cleared even if a Join throws, so a later Start begins with no stale
                // threads.
                _threads.Clear();
            }
        }

        /// <summary>
        /// Determines whether a job for the specified task is currently in the queue or running.
        /// </summary>
        /// <param name="task_id">The database ID of the upload task.</param>
        /// <returns>True if a job for the specified task is currently in the queue or running; otherwise false.</returns>
        public bool IsQueuedOrProcessing(long task_id)
        {
            lock (_locker)
            {
                // Monitor locks are re-entrant, so AddJobToQueue and CancelJob can call this while
                // already holding _locker.
                return _jobsQueue.Concat(_activeJobs).Any(i => i.TaskId == task_id);
            }
        }

        /// <summary>
        /// Adds a job to the upload queue for processing by worker threads.
        /// </summary>
        /// <param name="task_id">The database ID of the upload task to add.</param>
        /// <param name="upgradeable_lock">Read lock that should be upgraded to a write lock while updating the task status.</param>
        /// <exception cref="ArgumentException">Thrown if a job for the specified task is already in the queue or in process.</exception>
        public void AddJobToQueue(long task_id, UploadTaskReaderWriterLock upgradeable_lock)
        {
            lock (_locker)
            {
                // The duplicate check and the Enqueue sit in one lock, so two concurrent adds for
                // the same task cannot both pass.
                if (IsQueuedOrProcessing(task_id))
                {
                    throw new ArgumentException($"A job already exists for upload task {task_id}");
                }

                _logger.LogInformation($"Adding job to queue for upload task {task_id}");

                // Create a job and add it to the queue
                var job = _taskJobFactory.Create(task_id);

                // Update the task status to indicate that it is waiting in the queue
                using (upgradeable_lock.GetWriteLock(nameof(AddJobToQueue)))
                {
                    var task = _repository.GetTask(job.TaskId, UploadTaskReadModes.Full) ?? throw new UploadTaskNotFoundException(job.TaskId);
                    task.StatusCode = StatusCodes.Waiting;
                    task.StatusMessage = null;
                    _repository.UpdateTask(task, UploadTaskEventTypes.AddedToQueue, null);
                }

                _jobsQueue.Enqueue(job);
                // Pulse wakes a single waiting worker, since only one job was added.
                Monitor.Pulse(_locker);
            }
        }

        /// <summary>
        /// Cancels a job that is in the queue or processing.
        /// </summary>
        /// <param name="task_id">The database ID of the upload task whose job is to be cancelled.</param>
        /// <exception cref="ArgumentException">Thrown if a matching job is not found.</exception>
        /// <remarks>
        /// This method adds a cancellation request to the job.  It does not immediately cancel the job
        /// because the job may be processing and we need to keep the job busy workers accurate.  The job processing
        /// loop is responsible for checking the cancellation flag and updating the cancellation status.
        /// </remarks>
        public void CancelJob(long task_id)
        {
            lock (_locker)
            {
                if (!IsQueuedOrProcessing(task_id))
                {
                    throw new ArgumentException($"Could not find job for upload task {task_id}");
                }

                _logger.LogInformation($"Cancelling job for upload task {task_id}");
                // First cannot throw here because the check above, under the same lock, found a
                // match. A job in the queue is only flagged; it is still dequeued and run, and
                // honouring the flag is left to the job.
                var job = _jobsQueue.Concat(_activeJobs).First(i => i.TaskId == task_id);
                job.Cancel();
            }
        }

        /// <summary>
        /// Number of jobs in the queue or running.
        /// </summary>
        public int Count
        {
            get
            {
                lock (_locker)
                {
                    return _jobsQueue.Count + _activeJobs.Count;
                }
            }
        }

        /// <summary>
        /// Main execution loop for upload task worker threads.
        /// </summary>
        /// <param name="cancellation_token">Used to abort processing.</param>
        private void ProcessNextJob(CancellationToken cancellation_token)
        {
            _logger.LogInformation($"Started upload worker thread: Name={Thread.CurrentThread.Name}, ManagedThreadId={Thread.CurrentThread.ManagedThreadId}");
            try
            {
                while (! cancellation_token.IsCancellationRequested)
                {
                    UploadTaskJob? job;

                    // Wait until we have a job in the queue or we are cancelled
                    lock (_locker)
                    {
                        while (_jobsQueue.Count == 0)
                        {
                            // Wait releases _locker until a Pulse arrives. The token is checked
                            // before waiting and after waking, so a cancellation made before the
                            // lock was taken is not missed. An empty queue keeps the worker here
                            // until AddJobToQueue or Stop pulses.
                            if (! cancellation_token.IsCancellationRequested)
                            {
                                Monitor.Wait(_locker);
                            }
                            if (cancellation_token.IsCancellationRequested)
                            {
                                _logger.LogInformation($"Aborting upload task thread {Thread.CurrentThread.ManagedThreadId}");
                                return;
                            }
                        }

                        // Get the next job from the queue
                        job = _jobsQueue.Dequeue();
                        // The job moves to _activeJobs under the same lock that dequeues it, so
                        // IsQueuedOrProcessing and Count never miss a job that is between the
                        // queue and the worker.
                        _activeJobs.Add(job);
                    }
                    try
                    {
                        // TryGetLock returns false rather than blocking while another holder has
                        // the task's lock. In that case the job is put back on the queue instead
                        // of tying up this worker.
                        if (_taskLocker.TryGetLock(job.TaskId, LockTypes.UpgradeableRead, "ProcessNextJobRead", out var upgradeable_lock))
                        {
                            try
                            {
                                // Both the task lock and the job are disposed when this block
                                // ends, whether the upload succeeds or throws.
                                using (upgradeable_lock)
                                using (job)
                                {
                                    // Load the task to get the full details required to run the upload
                                    var task = _repository.GetTask(job.TaskId, UploadTaskReadModes.Full);
                                    if (task == null)
                                    {
                                        throw new UploadTaskNotFoundException(job.TaskId);
                                    }
                                    if (task.IsDeleted)
                                    {
                                        throw new InvalidOperationException("Upload task cannot be started after it is deleted");
                                    }
                                    if (task.StatusCode == StatusCodes.Completed)
                                    {
                                        throw new InvalidOperationException("Upload task cannot be started after it has completed");
                                    }

                                    // Mark it as running
                                    using (var x = upgradeable_lock.GetWriteLock("ProcessNextJobWrite1"))
                                    {
                                        _logger.LogInformation($"Running job for upload task {job.TaskId}");
                                        task.StatusCode = StatusCodes.Running;
                                        task.StatusMessage = null;
                                        _repository.UpdateTask(task, UploadTaskEventTypes.UploadStarted, null);
                                    }

                                    // Run the upload
                                    job.Run(task, cancellation_token).ConfigureAwait(true).GetAwaiter().GetResult();

                                    // Update the status to Completed, Cancelled or Failed
                                    using (var x = upgradeable_lock.GetWriteLock("ProcessNextJobWrite2"))
                                    {
                                        var event_type = UploadTaskEventTypes.None;
                                        // The job is expected to have set the task's StatusCode
                                        // during Run. Any other status leaves event_type as None,
                                        // and the task is still written back.
                                        switch (task.StatusCode)
                                        {
                                            case StatusCodes.Cancelled:
                                                event_type = UploadTaskEventTypes.UploadCancelled;
                                                break;
                                            case StatusCodes.Completed:
                                                event_type = UploadTaskEventTypes.UploadCompleted;
                                                break;
                                            case StatusCodes.Failed:
                                                event_type = UploadTaskEventTypes.UploadFailed;
                                                break;
                                        }
                                        _repository.UpdateTask(task, event_type, task.StatusMessage);
                                    }
                                }
                            }
                            finally
                            {
                                // Remove the job from the active jobs list
                                lock (_locker)
                                {
                                    // Removal happens in finally so that a thrown upload or status
                                    // error still frees the job's place in Count and
                                    // IsQueuedOrProcessing.
                                    _activeJobs.Remove(job);
                                }
                            }
                        }
                        else
                        {
                            _logger.LogWarning($"Unable to acquire upgradeable read lock, adding job to end of queue");

                            // Re-queue the job at the end of the queue if we can't acquire the lock
                            // Put it back at the end of the queue by removing and re-adding it
                            lock (_locker)
                            {
                                // Add some delay to avoid a sudden spike in resource utilisation if many jobs clash
                                _activeJobs.Remove(job);
                                // Re-enqueueing does not pulse, so the job waits for a worker that
                                // is already looping or for the next pulse.
                                _jobsQueue.Enqueue(job);
                                // The 2000 ms sleep happens while _locker is held, so for those 2
                                // s every other worker and caller that needs the queue is blocked
                                // too.
                                Thread.Sleep(2000);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged and the loop goes on, so one failing task does not
                        // stop the worker.
                        _logger.LogError("{ex}", ex);
                    }
                }
            }
            finally
            {
                _logger.LogInformation($"Aborted upload worker thread: Name={Thread.CurrentThread.Name}, ManagedThreadId={Thread.CurrentThread.ManagedThreadId}");
            }
        }

        /// <summary>
        /// Clears all queued jobs.
        /// </summary>
        private void ClearJobs()
        {
            lock (_locker)
            {
                // ToList takes a snapshot of the queue before disposing, and the queue is cleared
                // only afterwards. Stop has already joined the workers, so no worker is still
                // using an active job when it is disposed here.
                _jobsQueue.ToList().ForEach(job => job.Dispose());
                _jobsQueue.Clear();
                _activeJobs.ForEach(job => job.Dispose());
                _activeJobs.Clear();
            }
        }

        /// <summary>
        /// Disposes this object.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The flag is set only after every step succeeds. If a step throws, the error is
                // logged and a later Dispose repeats the sequence.
                if (! _isDisposed)
                {
                    Stop();
                    ClearJobs();
                    _cts.Dispose();
                    _isDisposed = true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }
    }
}
