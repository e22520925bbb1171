/*
 * Tests the CMIS connector's index validation action against a VelviNix CMIS stub server run as a
 * dotnet process on a free loopback port, given a per-test copy of the sample repository and the
 * credentials scanner/scan. Validation builds the connector and the action the way a host does and
 * fills both setting collections. Validate sets the Project placeholder on the shared context,
 * builds a lookup query that refers to it, and runs the validation on one value. The context and
 * the connection collection are fields, so the placeholder and connection settings reach the
 * action through them.
 */
namespace PriraTor.Tests.Framework.VelviNixEcm
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Sdk.Client;
    using PriraTor.Connectors.Sdk.Client.Actions;
    using PriraTor.Connectors.VelviNix.Ecm.Client;
    using Xunit;

    /// <summary>
    /// The VelviNix ECM CMIS connector's index validation (a validation action, which the ConnectorHost does not carry),
    /// called as a host calls it, against the CMIS stand-in (stubs/VelviNixCmisServer) that holds index 12-3 "P-100" of
    /// the projects view.
    /// </summary>
    public sealed class IndexValidationTests : IDisposable
    {
        /// <summary>
        /// A copy in a fresh folder, so anything the server writes never reaches the checked-in
        /// sample.
        /// </summary>
        private readonly string _repository = Path.Combine(TestPaths.NewFolder(), "repository.json");
        private readonly Process _server;
        private readonly string _url;
        private readonly ActionContext _context = new ActionContext(NullLogger.Instance);
        private readonly SettingCollection _connection = new SettingCollection();

        public IndexValidationTests()
        {
            string stub = Path.Combine(TestPaths.Root, "stubs", "VelviNixCmisServer");
            File.Copy(Path.Combine(stub, "sample-repository.json"), _repository);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string server = Path.Combine(stub, "bin", "Debug", "net10.0", "VelviNixCmisServer.dll");
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" {port} \"{_repository}\" scanner scan") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the server's first output line before any test sends a request.
            _server.StandardOutput.ReadLine();
            _url = $"http://127.0.0.1:{port}/atom";
        }

        /// <summary>The CMIS connector loaded as a host loads it, signed in as scanner, and its index validation with these settings.</summary>
        private IValidation Validation(out SettingCollection settings, string lookup_query, string validation_mode = "Success When Exists")
        {
            IConnector connector = new CmisConnector();
            var actions = new ActionDescriptorRegistrar();
            // Actions have to be registered before one can be found by id below; Load and
            // SettingDefinitions follow before the connection values are set.
            connector.RegisterActions(new BasicContext(NullLogger.Instance), actions);
            connector.Load(new BasicContext(NullLogger.Instance), new ServiceCollection());
            connector.SettingDefinitions(_context, _connection);
            _connection["Server"].Value = _url;
            _connection["Repository"].Value = "ecm";
            _connection["Username"].Value = "scanner";
            _connection["Password"].Value = "scan";

            // Single throws unless exactly one registered action has this id.
            var validation = actions.Items.Single(x => x.Id == "IndexValidation").CreateInstance<IValidation>();
            settings = new SettingCollection();
            validation.SettingDefinitions(_context, settings);
            settings["LookupQuery"].Value = lookup_query;
            settings["ValidationMode"].Value = validation_mode;
            return validation;
        }

        private (ActionResult Result, bool IsValid) Validate(string project, string validation_mode = "Success When Exists")
        {
            // The query below names <<Project>>, so this context value decides what the server is
            // asked for: P-100 searches for P-100.
            _context.SetPlaceholder("Project", project);
            var validation = Validation(out var settings, "projects/t1:value/eq/<<Project>>", validation_mode);
            // The project is also the one value validated; errors go to a list that is discarded
            // here.
            var result = validation.ValidateValues(_context, _connection, settings, new[] { project }, new List<string>(), out bool is_valid);
            return (result, is_valid);
        }

        [Fact]
        public void ValidateValues_AValueTheServerHolds_IsValid_AnotherIsNot_AndFailWhenExistsTurnsThatAround()
        {
            Assert.Equal((ActionResult.Success, true), Validate("P-100"));
            Assert.Equal((ActionResult.Success, false), Validate("P-999"));
            // P-100 exists, so Fail When Exists reports it invalid while the call itself still
            // succeeds.
            Assert.Equal((ActionResult.Success, false), Validate("P-100", "Fail When Exists"));
        }

        [Fact]
        public void ValidateValues_AValueWithASlash_IsSearchedAsOneValue()
        {
            // The server holds P-100 but not P-100/2, so an invalid result means the whole string
            // was searched.
            Assert.Equal((ActionResult.Success, false), Validate("P-100/2"));
        }

        [Fact]
        public void ValidateValues_WithABlankLookup_FailsWithItsMessage()
        {
            var validation = Validation(out var settings, "");
            var errors = new List<string>();

            var result = validation.ValidateValues(_context, _connection, settings, new[] { "P-100" }, errors, out bool is_valid);

            // A blank lookup is a setting error: the result is GeneralError rather than a validity
            // answer.
            Assert.Equal((ActionResult.GeneralError, false), (result, is_valid));
            Assert.Equal(new[] { "Validation lookup must not be blank" }, errors);
        }

        public void Dispose()
        {
            _server.Kill();
            _server.Dispose();
        }
    }
}
