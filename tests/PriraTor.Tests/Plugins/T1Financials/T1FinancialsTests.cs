/*
 * Runs the plugin's upload, browse and validation jobs against a local server fed with the JSON in
 * Data, which is written to a folder under the host's root. Connect sends no request, so every
 * test connects first, and credentials are only checked by the first call that reaches the server.
 * Browse and Validate each repeat their call once when the plugin answers with status 2, the way
 * the application connects and then retries. Results are checked through return values, the values
 * arrays, UserErrorMessages and the files the server writes next to data.json.
 */
namespace PriraTor.Tests.Plugins.T1Financials
{
    using System;
    using System.IO;
    using System.Linq;
    using PriraTor.Integrations.Plugins;
    using PriraTor.Tests.IntegrationServices;
    using Xunit;

    /// <summary>
    /// The T1 Financials plugin's jobs that need no dialog, run through the runtime and the PluginHost against the
    /// stand-in (stubs/T1FinancialsServer) on a free loopback port.
    /// </summary>
    public sealed class T1FinancialsTests : IDisposable
    {
        /// <summary>
        /// One user in config FINTEST, a GL chart with account 6200 whose formatted number is
        /// 6-200, and a CRED chart with creditor C1001. Processing group GENCA maps ledger code GL
        /// to chart GL and AP to chart CRED, which is why anything sent with ledger code AP is
        /// looked up in CRED.
        /// </summary>
        private const string Data = "{ \"users\": [ { \"config\": \"FINTEST\", \"userId\": \"scanner\", \"password\": \"scan\" } ],"
            + " \"charts\": [ { \"name\": \"GL\", \"accounts\": ["
            + " { \"Accnbri\": \"6200\", \"EdAccnbr\": \"6-200\", \"Descr\": \"Expenses  Office stationery\", \"Sdescr\": \"Office stationery\", \"Status\": \"A\" } ] },"
            + " { \"name\": \"CRED\", \"accounts\": [ { \"Accnbri\": \"C1001\", \"EdAccnbr\": \"C1001\", \"Descr\": \"Creditors  Acme Office Supplies\", \"Status\": \"A\" } ] } ],"
            + " \"ledgers\": [ { \"name\": \"GL\", \"chart\": \"GL\" }, { \"name\": \"CRED\", \"chart\": \"CRED\" } ],"
            + " \"processingGroups\": { \"GENCA\": { \"GL\": \"GL\", \"AP\": \"CRED\" } } }";

        private readonly HostedPlugin _host = new("T1FinancialsPlugin");
        private readonly string _folder;
        private readonly StandInServer _server;
        private readonly string _url;

        public T1FinancialsTests()
        {
            // The data file lives in a host folder, so it is removed when the host deletes its
            // root.
            _folder = _host.NewFolder("server");
            var data = Path.Combine(_folder, "data.json");
            File.WriteAllText(data, Data);
            var server = Path.Combine(HostedPlugin.Checkout, "stubs", "T1FinancialsServer", "bin", "Debug", "net10.0", "T1FinancialsServer.dll");
            _server = new StandInServer("T1FinancialsServer", data);
            // Used as the plugin's ServerUrl; the port is the one the server was started on, and
            // the path carries the same config name that Connect passes as Config.
            _url = $"http://127.0.0.1:{_server.Port}/FINTEST/App/";
        }

        /// <summary>
        /// The server is stopped before the host deletes the root folder holding its data file.
        /// </summary>
        public void Dispose()
        {
            _server.Dispose();
            _host.Dispose();
        }

        /// <summary>The connect job: no request is sent, so it succeeds whatever the credentials.</summary>
        private void Connect(string password = "scan") =>
            Assert.True(_host.Connect("ServerUrl", _url, "Config", "FINTEST", "UserID", "scanner", "Password", password));

        /// <summary>A KFI browse with the parameters given by id, made again when the plugin asks for that (2: once connected).</summary>
        private int Browse(ref string[] values, out string[] hidden, params string[] id_values)
        {
            // hidden starts as null for the plugin to fill, and the same arrays are passed into
            // the retry, so the second call sees whatever the first one left in them.
            hidden = null;
            var result = _host.Browse(ref values, ref hidden, id_values);
            // Retried only once; if the retry answers 2 again, that status is returned as it is.
            return result == 2 ? _host.Browse(ref values, ref hidden, id_values) : result;
        }

        /// <summary>The application's validation of an account number field, made again when the plugin asks for that.</summary>
        private ValidateFieldResult Validate(string account, params string[] id_values)
        {
            var validation = _host.Plugin.ValidationInterface;
            // BrowseMode is placed first, and Values takes the first even-position match of an id,
            // so it always gets "Validate Account Number"; with "LedgerCode", "XX" appended,
            // LedgerCode finds its id at position 2 and takes "XX" from position 3.
            var parameters = HostedPlugin.Values(validation.CustomParameters, new[] { "BrowseMode", "Validate Account Number" }.Concat(id_values).ToArray());
            // The account goes in as the only field value, with no hidden values.
            var result = validation.ValidateField(parameters, new[] { account }, new string[0]);
            return result.Status == 2 ? validation.ValidateField(parameters, new[] { account }, new string[0]) : result;
        }

        [Fact]
        public void Upload_StoresThePdfInItsFolder_AndRecordsTheInvoice()
        {
            Connect();
            var pdf = Path.Combine(_host.NewFolder("documents"), "INV-0042.pdf");
            // Writes a small fixed content, which is compared byte for byte with the server's copy
            // below.
            File.WriteAllBytes(pdf, new byte[] { 37, 80, 68, 70, 45, 49, 46, 52 });

            // No index file is passed; the fields give the import name, creditor, invoice details,
            // ledger code AP and the server folder the image is filed in.
            Assert.True(_host.Upload(pdf, null, HostedPlugin.Fields("Import Name", "F1.APINV", "Creditor Number", "C1001", "Invoice Number", "INV-0042",
                "Invoice Date", "2026-03-05", "Invoice Amount", "110.5", "Ledger Code", "AP", "Image Folder Name", "ATT_RTS")));

            // The server keeps the PDF under ServerFiles in the folder named by Image Folder Name,
            // with the document's own file name.
            Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(Path.Combine(_folder, "ServerFiles", "ATT_RTS", "INV-0042.pdf")));
            // Single requires invoices.jsonl to hold exactly one line after one accepted invoice.
            var invoice = File.ReadAllLines(Path.Combine(_folder, "invoices.jsonl")).Single();
            // Matches JSON fragments instead of parsing the line; the amount appears twice, once
            // negated and once as given.
            foreach (var value in new[] { "\"ImportName\":\"F1.APINV\"", "\"DocumentRef1\":\"INV-0042\"", "\"ImageFileName\":\"INV-0042.pdf\"",
                "\"ImageServerFolder\":\"ATT_RTS\"", "\"LedgerCode\":\"AP\"", "\"AccountNbr\":\"C1001\"", "\"BaseAmount\":\"-110.5\"", "\"BaseAmount\":\"110.5\"" })
                Assert.Contains(value, invoice);
        }

        [Fact]
        public void Upload_InvoiceTheServerRefuses_ReturnsFalseAndShowsTheServersMessage()
        {
            Connect();
            var pdf = Path.Combine(_host.NewFolder("documents"), "INV-0043.pdf");
            File.WriteAllBytes(pdf, new byte[] { 37, 80, 68, 70 });

            // C9999 is not in chart CRED, which ledger code AP maps to through GENCA.
            Assert.False(_host.Upload(pdf, null, HostedPlugin.Fields("Creditor Number", "C9999", "Ledger Code", "AP", "Image Folder Name", "ATT_RTS")));

            // A refused invoice leaves no record file at all.
            Assert.False(File.Exists(Path.Combine(_folder, "invoices.jsonl")));
            // The server's summary line and its single error detail each become one message, in
            // that order.
            Assert.Equal(new[] { "Insert document file failed with error(s).", "-- Account 'C9999' does not exist in chart 'CRED'" }, _host.UserErrorMessages);
        }

        [Fact]
        public void LookupChartAccountDetails_BuildsTheValuesFromTheChartAccount()
        {
            Connect();
            string[] values = null;

            // Both formats are filled from the chart account: for 6200, Account Number 6200, Short
            // Description from Sdescr and status A give "6200 Office stationery (A)", while
            // Formatted Account Number from EdAccnbr gives "6-200".
            Assert.Equal(1, Browse(ref values, out var hidden, "BrowseMode", "Lookup Chart Account Details", "AccountNumber", "6200",
                "DisplayValueFormat", "{Account Number} {Short Description} ({status})", "HiddenValueFormat", "{Formatted Account Number}"));

            Assert.Equal(new[] { "6200 Office stationery (A)" }, values);
            Assert.Equal(new[] { "6-200" }, hidden);
        }

        [Fact]
        public void ValidateAccountNumber_KeepsAKnownAccount_ClearsAnUnknownOneWithTheServersMessage()
        {
            Connect();

            // The formatted form of a known account is accepted.
            Assert.True(Validate("6-200").IsValid);
            // An unknown account is a validation failure with status 1 and the server's message in
            // ValidationErrorMessage; with LedgerCode at its default, the message shows the lookup
            // was done in chart GL.
            var unknown = Validate("9999");
            Assert.Equal(1, unknown.Status);
            Assert.False(unknown.IsValid);
            Assert.Equal("Account '9999' does not exist in chart 'GL' [ErrorType=Validation, ErrorCode=NotFound]", unknown.ValidationErrorMessage);
            // In the browse the same unknown account is cleared to an empty string.
            var values = new[] { "9999" };
            Assert.Equal(1, Browse(ref values, out _, "BrowseMode", "Validate Account Number"));
            Assert.Equal(new[] { "" }, values);
        }

        [Fact]
        public void ValidateAccountNumber_LedgerCodeNotInTheGroup_IsAnErrorNotAValidationFailure()
        {
            Connect();

            // A ledger code GENCA does not map is treated as a call error: status -1, IsValid left
            // true, and the message sent to UserErrorMessages instead of ValidationErrorMessage.
            var result = Validate("6200", "LedgerCode", "XX");

            Assert.Equal(-1, result.Status);
            Assert.True(result.IsValid);
            Assert.Equal("Ledger code 'XX' is not in processing group 'GENCA' [ErrorType=Validation, ErrorCode=NotFound]", _host.UserErrorMessages.Single());
        }

        [Fact]
        public void Connect_SendsNothing_SoWrongCredentialsShowAtTheFirstCall()
        {
            // Connect still succeeds with the wrong password; the first validation then fails with
            // status -1 and reports the login failure.
            Connect(password: "wrong");

            Assert.Equal(-1, Validate("6200").Status);
            Assert.Equal("Login failed for user 'scanner' in config 'FINTEST' [ErrorType=Security, ErrorCode=LoginFailed]", _host.UserErrorMessages.Single());
        }
    }
}
