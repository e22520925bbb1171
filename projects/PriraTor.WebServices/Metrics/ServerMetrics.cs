namespace PriraTor.WebServices.Metrics
{
    /// <summary>
    /// Implements Software server performance metrics
    /// </summary>
    public class ServerMetrics
    {
        #region Fields

        private DateTime _startedAt;
        private readonly PerformanceCounter _counter;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerMetrics"/> class.
        /// </summary>
        public ServerMetrics()
        {
            // Local time is used here and in the calls-per-second rate, so both sides of that
            // subtraction share one clock.
            _startedAt = DateTime.Now;
            _counter = new PerformanceCounter();
        }

        /// <summary>
        /// Get the date the server was started
        /// </summary>
        public DateTime StartedAt => _startedAt;

        /// <summary>
        /// Get the <see cref="PerformanceCounter"/>
        /// </summary>
        internal PerformanceCounter Counter => _counter;

        /// <summary>
        /// Gets the number of total processed requests
        /// </summary>
        public long TotalRequests => Counter.NumberOfRequests;

        /// <summary>
        /// Gets the accumulated server time
        /// </summary>
        public TimeSpan TotalElapsedTime => TimeSpan.FromTicks(Counter.ElapsedTicks);

        /// <summary>
        /// Gets the average time spent to process a request
        /// </summary>
        public TimeSpan AverageTimePerCall => Counter.NumberOfRequests > 0 && Counter.ElapsedTicks > 0 ? TimeSpan.FromTicks(Convert.ToInt64(Math.Round(((decimal)Counter.ElapsedTicks / (decimal)Counter.NumberOfRequests), MidpointRounding.AwayFromZero))) : TimeSpan.Zero;

        /// <summary>
        /// Gets the number of the processed requests per second
        /// </summary>
        public decimal AverageCallsPerSecond => Counter.NumberOfRequests > 0 ? Convert.ToDecimal(Math.Round(Counter.NumberOfRequests / (DateTime.Now - _startedAt).TotalSeconds, 3, MidpointRounding.AwayFromZero)) : decimal.Zero;
    }
}
