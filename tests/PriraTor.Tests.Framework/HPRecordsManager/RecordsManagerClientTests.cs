/*
 * Calls the records manager client in-process on a machine where no TRIM SDK COM class can be
 * created, so each call that needs one fails, and checks that each failure comes back as a return
 * value and a message rather than an exception. The expected message is not written into the
 * tests: ActivationError computes it at run time by trying the same activation, so the tests hold
 * whatever text the runtime produces. The last test round-trips a ScheduleInfo through a
 * DataContractSerializer declared for object.
 */
namespace PriraTor.Tests.Framework.HPRecordsManager
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using PriraTor.Connectors.HPRecordsManager.Library;
    using Xunit;

    /// <summary>
    /// The service host's RecordsManagerClient, called directly: Mono's WCF client can't open the host's net.pipe
    /// channel. No TRIM SDK is registered, so Mono can't create its COM classes.
    /// </summary>
    public class RecordsManagerClientTests
    {
        /// <summary>What creating the TRIM SDK's Databases class (the class id the client uses) throws here.</summary>
        private static string ActivationError()
        {
            // Record.Exception catches whatever the lambda throws. If either the type lookup by
            // class id or the instance creation fails, that exception's message is what is
            // returned.
            var error = Record.Exception(() => Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("8A354542-6BCB-11D3-B273-00A0C9FC3DC0"))));
            // If activation ever succeeded, for example with an SDK registered, this fails first,
            // so the tests never compare against a null message.
            Assert.NotNull(error);
            return error.Message;
        }

        [Fact]
        public void GetDatabasesReportsTheActivationErrorWithoutThrowing()
        {
            var client = new RecordsManagerClient();

            // On failure the out lists come back empty rather than null, because Assert.Empty
            // throws on null.
            Assert.False(client.GetDatabases(out var names, out var ids, out var error_message));
            Assert.Empty(names);
            Assert.Empty(ids);
            Assert.Equal(ActivationError(), error_message);
        }

        [Fact]
        public void ConnectingToAMissingDatabaseFailsWithAMessageAndLeavesItUnconnected()
        {
            var client = new RecordsManagerClient();

            Assert.False(client.Connect("DB1", "", out var error_message));
            Assert.Equal(ActivationError(), error_message);
            Assert.False(client.IsDatabaseConnected("DB1"));
            Assert.False(client.IsConnected);
            // After a failed Connect the current database id is the empty string, not null.
            Assert.Equal("", client.CurrentDatabaseID);
        }

        [Fact]
        public void QueuedLogMessagesAreReturnedOnce()
        {
            var client = new RecordsManagerClient();
            // Both failing calls run first so that the queue holds their log messages in call
            // order.
            client.GetDatabases(out _, out _, out var databases_error);
            client.Connect("DB1", "", out var connect_error);

            var messages = client.GetQueuedLogMessages();

            // One InfoDetail is logged before the activation, then one ErrorSevere follows for
            // each of the two failed calls.
            Assert.Equal(new[] { LogLevel.InfoDetail, LogLevel.ErrorSevere, LogLevel.ErrorSevere }, messages.Select(m => m.LogLevel).ToArray());
            Assert.Equal("Getting database names", messages[0].LogMessage);
            Assert.Equal(databases_error, messages[1].LogMessage);
            // Contains rather than Equal, because the connect message carries the error text
            // inside a longer line.
            Assert.Contains(connect_error, messages[2].LogMessage);
            // A second read returns nothing, because reading drains the queue.
            Assert.Empty(client.GetQueuedLogMessages());
        }

        [Fact]
        public void ABrowsedScheduleKeepsItsUriAndNameAcrossTheServiceContract()
        {
            // The serializer is declared for object, with ScheduleInfo as a known type, so the
            // written XML must name the type and ReadObject must resolve it back. This is how a
            // member typed by interface travels across a service contract.
            var serializer = new DataContractSerializer(typeof(object), new[] { typeof(ScheduleInfo) });
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, new ScheduleInfo { Uri = 7, Name = "Seven years" });
                stream.Position = 0;

                // The result is read only through IScheduleInfo, as a caller of the contract would
                // see it.
                var schedule = (IScheduleInfo)serializer.ReadObject(stream);

                Assert.Equal((7, "Seven years"), (schedule.Uri, schedule.Name));
            }
        }
    }
}
