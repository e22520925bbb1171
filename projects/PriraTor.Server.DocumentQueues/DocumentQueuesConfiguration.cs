/*
 * Settings: SQLite database path, file store directory, and how long claims last.
 */
using System;

namespace PriraTor.Server.DocumentQueues
{
	public class DocumentQueuesConfiguration
	{
		public required string SqliteDatabasePath { get; init; }
		public required string FileStoreDirectory { get; init; }
		public required TimeSpan ClaimsExpireAfter { get; init; }
	}
}
