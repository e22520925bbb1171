/*
 * Runs the Archiver plugin's connect and upload jobs through a HostedPlugin over an archive folder
 * under the host's root, then reads back store.xml and the stored files. Upload connects to that
 * archive on every call and writes a TIFF of the requested size with an index XML beside it. It
 * then passes the Name and Date fields plus any upload parameters. The tests check folder
 * numbering, file naming, size limits and connection reuse. The constructor only names the archive
 * folder and does not create it, so the plugin is what creates it.
 */
namespace PriraTor.Tests.Plugins.Archiver
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using PriraTor.Interfaces;
    using Xunit;

    /// <summary>
    /// The Archiver plugin's jobs run through the runtime and the PluginHost, on files made here (Hosts/PluginHostTests
    /// shows the plain connect and upload, and a folder that is no archive).
    /// </summary>
    public sealed class ArchiverTests : IDisposable
    {
        /// <summary>
        /// Parameter value that turns a check-box setting off; here it switches off original
        /// filenames and stored indexes.
        /// </summary>
        private const string Unchecked = "CheckBox:Unchecked";

        private readonly HostedPlugin _host = new("ArchiverPlugin");
        private readonly string _folder;
        private readonly string _archive;

        public ArchiverTests()
        {
            _folder = _host.NewFolder("documents");
            _archive = Path.Combine(_host.Root, "archive");
        }

        public void Dispose() => _host.Dispose();

        /// <summary>The upload job: connect to the archive, then upload a TIFF and its index file made here, with fields
        /// Name and Date.</summary>
        private bool Upload(string name, int size = 8, params string[] parameters)
        {
            // Because Upload connects every time, later uploads in a test reach the archive that
            // the first upload created.
            Assert.True(_host.Connect("ArchivePath", _archive));
            var document = Path.Combine(_folder, name + ".tif");
            // Only the file's length matters, for example 600000 bytes in the MaxArchiveSize
            // tests.
            File.WriteAllBytes(document, new byte[size]);
            File.WriteAllText(Path.ChangeExtension(document, ".xml"), "<index/>");
            return _host.Upload(document, Path.ChangeExtension(document, ".xml"), HostedPlugin.Fields("Name", name, "Date", "2024-05-01"), parameters);
        }

        /// <summary>
        /// Root of store.xml, which has a structure section listing the field names and a data
        /// section of records.
        /// </summary>
        private XElement Store() => XDocument.Load(Path.Combine(_archive, "store.xml")).Root;

        private string Stored(string path) => Path.Combine(_archive, path);

        [Fact]
        public void UploadStoresTheImageItsIndexAndARecordOfTheFields()
        {
            Assert.True(Upload("invoice"));

            var store = Store();
            // The first upload defines the archive's field list in upload order. The record holds
            // each field value and then the stored image's path. Records are numbered from 1, and
            // files go into the four-digit folder 0001.
            Assert.Equal(new[] { "Name", "Date" }, store.Element("structure").Element("fields").Elements("field").Select(f => (string)f.Element("name")));
            var record = store.Element("data").Element("record");
            Assert.Equal("1", (string)record.Attribute("index"));
            Assert.Equal(new[] { "invoice", "2024-05-01", "documents/0001/invoice.tif" }, record.Elements().Select(e => e.Value));
            Assert.Equal(8, new FileInfo(Stored("documents/0001/invoice.tif")).Length);
            Assert.Equal("<index/>", File.ReadAllText(Stored("documents/0001/invoice.xml")));
        }

        [Fact]
        public void TheSamePathWithATrailingSlashReusesThePooledArchive()
        {
            Assert.True(Upload("first"));
            // A different archive is connected in between, so the next connect must find the first
            // archive again even though its path now ends with a slash. The log quotes the path as
            // given.
            Assert.True(_host.Connect("ArchivePath", _host.NewFolder("other")));

            Assert.True(_host.Connect("ArchivePath", _archive + "/"));
            Assert.Contains("Re-using existing connection to " + _archive + "/", _host.Log);
        }

        [Fact]
        public void ArchiveIdNamesAndMaxFileCountKeepTheirFirstValuesAndFillNewFolders()
        {
            // The first upload creates the archive with these settings: files named by record
            // number, no index files, and at most two files per folder.
            Assert.True(Upload("a", 8, "UseOriginalFilenames", Unchecked, "StoreIndexes", Unchecked, "MaxFileCount", "2"));
            // Original filenames cannot be switched on after the archive is created.
            Assert.True(Upload("b", 8, "MaxFileCount", "2"));
            Assert.True(Upload("c", 8, "MaxFileCount", "2"));

            var paths = Store().Descendants("path").Select(p => p.Value);
            // Records 1 and 2 fill folder 0001, and record 3 opens 0002 because MaxFileCount is
            // still 2. The files are named 1, 2 and 3, not a, b and c.
            Assert.Equal(new[] { "documents/0001/1.tif", "documents/0001/2.tif", "documents/0002/3.tif" }, paths);
            Assert.True(paths.All(p => File.Exists(Stored(p))));
            // StoreIndexes was off when the archive was created, so no index XML sits beside the
            // first image.
            Assert.False(File.Exists(Stored("documents/0001/1.xml")));
        }

        [Fact]
        public void AnUploadOverTheMaxArchiveSizeIsRefused()
        {
            // The first 600000-byte upload passes under MaxArchiveSize 1 and the second is
            // refused. The refused upload leaves no record and no large.* file behind.
            Assert.True(Upload("small", 600000, "MaxArchiveSize", "1"));
            Assert.False(Upload("large", 600000, "MaxArchiveSize", "1"));

            Assert.Single(Store().Descendants("record"));
            Assert.False(Directory.EnumerateFiles(_archive, "large.*", SearchOption.AllDirectories).Any());
        }

        [Fact]
        public void AFractionalMaxArchiveSizeIsAccepted()
        {
            // A decimal limit is accepted, unlike "abc" in the last test, which fails the upload.
            Assert.True(Upload("invoice", 8, "MaxArchiveSize", "1.5"));

            Assert.Single(Store().Descendants("record"));
        }

        [Fact]
        public void CustomUploadFieldsAreTheArchivesFieldsAsStrings()
        {
            Assert.True(Upload("invoice"));

            var upload = _host.Plugin.UploadInterface;
            UploadTargetField[] fields = null, custom = null;
            var parameters = upload.UploadParameters;
            // The call returns 1, and the custom fields are the Name and Date fields from the
            // first upload, each typed String.
            Assert.Equal(1, upload.GetCustomUploadFields(ref fields, ref parameters, ref custom));
            Assert.Equal(new[] { "Name:String", "Date:String" }, custom.Select(f => f.FieldName + ":" + f.SelectedType));
        }

        [Fact]
        public void AMaxArchiveSizeThatIsNoNumberOrTwoConnectionParametersFail()
        {
            Assert.False(Upload("invoice", 8, "MaxArchiveSize", "abc"));
            Assert.Contains("The Max Archive Size value 'abc' is not a number. Please check the upload settings.", _host.UserErrorMessages);

            // Connect takes the parameters by ref; an extra parameter beside ArchivePath makes it
            // return false.
            var two = new[] { new UserConfigurableParameter { ID = "ArchivePath", Value = _archive }, new UserConfigurableParameter { ID = "Other" } };
            Assert.False(_host.Plugin.ConnectionInterface.Connect(ref two));
        }
    }
}
