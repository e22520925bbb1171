/*
 * Checks that the connection reports the last upload index of the archive it is currently
 * connected to. After one upload to the first archive, the property reads "1". After Connect
 * switches ArchivePath to another folder, it reads "-1".
 */
namespace PriraTor.Tests.Framework.Archiver
{
    using System.IO;
    using ArchiverPlugin.Plugin;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>
    /// The Archiver's one job the PluginHost can't carry: RecentDocumentProperty has no call in the runtime's host
    /// contract, so it is called directly (the other jobs: tests/PriraTor.Tests/Plugins/Archiver).
    /// </summary>
    public class ArchiverTests
    {
        private readonly string _folder = TestPaths.NewFolder();
        private readonly TestPluginHost _host = new TestPluginHost();
        private readonly Connection _connection = new Connection();

        /// <summary>
        /// Starts from an empty string and returns whatever RecentDocumentProperty writes back
        /// through the ref argument, so a call that writes nothing shows up as an empty result.
        /// </summary>
        private string RecentIndex()
        {
            var value = "";
            _connection.RecentDocumentProperty(1, ref value);
            return value;
        }

        [Fact]
        public void RecentDocumentPropertyGivesTheCurrentArchivesLastUploadIndex()
        {
            Assert.True(_host.Start(_connection, "ArchivePath", Path.Combine(_folder, "archive")));
            var document = Path.Combine(_folder, "invoice.tif");
            File.WriteAllBytes(document, new byte[8]);
            File.WriteAllText(Path.ChangeExtension(document, ".xml"), "<index/>");
            Assert.True(_host.Upload(_connection, document, Path.ChangeExtension(document, ".xml"), TestPluginHost.Fields("Name", "invoice")));
            Assert.Equal("1", RecentIndex());

            var other = new[] { new UserConfigurableParameter { ID = "ArchivePath", Value = Path.Combine(_folder, "other") } };
            Assert.True(_connection.Connect(ref other));
            Assert.Equal("-1", RecentIndex());
        }
    }
}
