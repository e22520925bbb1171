/*
 * Reports server and API version strings, the start time and request metrics. ElapsedTime and
 * AverageTimePerRequest are strings rather than TimeSpan values, and AverageRequestsPerSecond is a
 * decimal.
 */
using System;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>The server's version, API versions and request metrics.</summary>
    public class ServerInfo
    {
        public string ServerVersion { get; set; }

        public string MinimumApiVersion { get; set; }

        public string LatestApiVersion { get; set; }

        public DateTime StartedAt { get; set; }

        public long TotalRequests { get; set; }

        public string ElapsedTime { get; set; }

        public decimal AverageRequestsPerSecond { get; set; }

        public string AverageTimePerRequest { get; set; }
    }
}
