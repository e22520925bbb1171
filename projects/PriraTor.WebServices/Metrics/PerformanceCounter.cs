namespace PriraTor.WebServices.Metrics
{
    /// <summary>
    /// Accumulates request count and total ticks under one lock so the two values always move
    /// together.
    /// </summary>
    internal class PerformanceCounter
    {
        #region Fields

        private readonly object _locker = new object();

        private long _numberOfRequests;
        private long _elapsedTicks;

        #endregion

        /// <summary>
        /// Increment the performance counter
        /// </summary>
        /// <param name="elapsed_ticks">Elapsed Ticks of the event</param>
        public void IncrementBy(long elapsed_ticks)
        {
            // Both fields change in the same lock, so a reader never sees a count without its
            // ticks.
            lock (_locker)
            {
                _elapsedTicks += elapsed_ticks;
                _numberOfRequests++;
            }
        }

        /// <summary>
        /// Get the process requests count
        /// </summary>
        public long NumberOfRequests
        {
            get
            {
                lock (_locker)
                {
                    return _numberOfRequests;
                }
            }
        }

        /// <summary>
        /// Get the total elapsed ticks
        /// </summary>
        public long ElapsedTicks
        {
            get
            {
                lock (_locker)
                {
                    return _elapsedTicks;
                }
            }
        }
    }
}
