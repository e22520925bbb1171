/*
 * Runs the Authority plugin's connect and KFI browse jobs through a HostedPlugin. The host's
 * process gets AUTHDRIX_DATA, which names an XML file of module records at a unique temp path, and
 * MONO_PATH. The data holds one Property module, alias AUPRPARC, with parcels 86 and 87; lookups
 * query PCL_NUM and return ASS_NUM. Browse passes the field value in and out by reference, so
 * tests check both the returned code and the value left behind. Dispose disposes the host before
 * it deletes the data file.
 */
namespace PriraTor.Tests.Plugins.Authority
{
    using System;
    using System.IO;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>
    /// The Authority plugin's connect and lookup jobs run through the runtime and the PluginHost, on the AuthDRIX
    /// stand-ins with module data made here. The host has the AuthDRIX stand-in's folder on MONO_PATH: Mono loads the
    /// client classes' AuthDRIX field type with the class, before AuthorityDotNetClient's resolver (which looks on PATH).
    /// </summary>
    public sealed class AuthorityTests : IDisposable
    {
        /// <summary>
        /// The AuthDRIX build folder inside the checkout, handed to the host as MONO_PATH.
        /// </summary>
        private static readonly string AuthDrix = Path.Combine(HostedPlugin.Checkout, "stubs", "AuthDRIX", "bin", "Debug", "net48");

        /// <summary>
        /// A GUID in the name keeps each test instance's module file apart from the others.
        /// </summary>
        private readonly string _moduleData = Path.Combine(Path.GetTempPath(), "authdrix-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly HostedPlugin _host;

        public AuthorityTests()
        {
            File.WriteAllText(_moduleData,
                "<AuthDRIX Server=\"AUTHSRV01\"><Module Alias=\"AUPRPARC\" Name=\"Property\">" +
                "<Record><PCL_NUM>86</PCL_NUM><ASS_NUM>A-0086</ASS_NUM></Record><Record><PCL_NUM>87</PCL_NUM><ASS_NUM>A-0087</ASS_NUM></Record>" +
                "</Module></AuthDRIX>");
            // The data file is written first, so the path given as AUTHDRIX_DATA already names a
            // file when the host starts.
            _host = new HostedPlugin("AuthorityPlugin", ("AUTHDRIX_DATA", _moduleData), ("MONO_PATH", AuthDrix));
        }

        public void Dispose()
        {
            _host.Dispose();
            File.Delete(_moduleData);
        }

        /// <summary>
        /// Defaults to the newer client in 32-bit; tests change one argument or the other.
        /// </summary>
        private bool Connect(string connection_type = "6.10 and above", string sdk_bitness = "32-bit") =>
            _host.Connect("ConnectionType", connection_type, "SdkBitness", sdk_bitness);

        /// <summary>The KFI browse of a field holding value, with the field parameters given by id; the value as it ends.</summary>
        private int Browse(ref string value, params string[] id_values)
        {
            // The browse works on arrays of field values, so the value and an empty hidden value
            // travel as one-element arrays; only the first value is read back.
            string[] values = { value }, hidden = { "" };
            var result = _host.Browse(ref values, ref hidden, id_values);
            value = values[0];
            return result;
        }

        [Theory]
        [InlineData("6.10 and above")]
        [InlineData("6.5 and above")]
        public void ConnectsIn32BitToEachClient(string connection_type)
        {
            Assert.True(Connect(connection_type));
            Assert.Empty(_host.UserErrorMessages);
        }

        [Fact]
        public void The65ClientRefuses64Bit()
        {
            Assert.False(Connect("6.5 and above", "64-bit"));
            Assert.Equal(new[] { "Authority client does not support 64-bit" }, _host.UserErrorMessages);
        }

        [Fact]
        public void LookupValueSetsTheFieldToTheValueTheQueryFinds()
        {
            // The query's {Parcel} is replaced by 87 before it runs, as the logged query shows.
            _host.Placeholders["Parcel"] = "87";
            Assert.True(Connect());
            var value = "";

            // The query matches the second record, so ASS_NUM gives A-0087 and the browse returns
            // 1.
            Assert.Equal(1, Browse(ref value, "EnquiryFunction", "Lookup Value", "LookupQuery", "AUPRPARC.PCL_NUM={Parcel}", "ReturnField", "ASS_NUM"));

            Assert.Equal("A-0087", value);
            Assert.Contains("Executing GetModuleData. LookupQuery='AUPRPARC.PCL_NUM=87' ReturnField='ASS_NUM'", _host.Log);
        }

        [Fact]
        public void LookupValueNeedsItsQueryAndReportsAQueryThatFindsNothing()
        {
            Assert.True(Connect());
            var value = "old";

            // Both calls return -1: one has no LookupQuery, and the other's query for parcel 99
            // matches no record. In both cases the value keeps "old".
            Assert.Equal(-1, Browse(ref value, "EnquiryFunction", "Lookup Value", "ReturnField", "ASS_NUM"));
            Assert.Equal(-1, Browse(ref value, "EnquiryFunction", "Lookup Value", "LookupQuery", "AUPRPARC.PCL_NUM=99", "ReturnField", "ASS_NUM"));

            Assert.Equal(new[] { "Lookup Query parameter must have a value.", "Lookup Value failed: No record found for AUPRPARC.PCL_NUM=99" }, _host.UserErrorMessages);
            Assert.Equal("old", value);
        }

        [Fact]
        public void ChooseLinksNeedsValidLinkModules()
        {
            Assert.True(Connect());
            var value = "";

            // A module given only a Name is rejected, because it also needs a program alias and a
            // data field.
            Assert.Equal(-1, Browse(ref value, "EnquiryFunction", "Choose Links", "LinkModules", "<Modules><Module Name=\"Property\" /></Modules>"));

            Assert.Equal(new[] { "Link Modules parameter is invalid: Module 'Property' needs a program alias and a data field" }, _host.UserErrorMessages);
        }

        [Fact]
        public void AClientWithoutItsDataIsNotConnectedAndBrowsingOrEditingAsksForAConnection()
        {
            // Deleting the module data before connecting leaves the client unconnected.
            File.Delete(_moduleData);
            var value = "";
            var parameters = _host.Plugin.KfiInterface.FieldBrowseParameters;

            Assert.False(Connect());
            // The browse and the custom-parameter edit both return the Connect browse result. The
            // failed connect, browse and edit together leave a single user message.
            Assert.Equal((int)IKFI.BrowseResults.Connect, Browse(ref value, "EnquiryFunction", "Lookup Value"));
            Assert.Equal((int)IKFI.BrowseResults.Connect, _host.Plugin.KfiInterface.EditCustomParameter("LinkModules", ref parameters, ref value));

            Assert.Equal(new[] { "Authority client is not connected." }, _host.UserErrorMessages);
        }
    }
}
