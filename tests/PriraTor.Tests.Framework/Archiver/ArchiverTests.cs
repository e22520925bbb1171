namespace PriraTor.Tests.Framework.Archiver
{
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using ArchiverPlugin.Plugin;
    using PriraTor.Interfaces;
    using Xunit;

    public class ArchiverTests
    {
        private const string Unchecked = "CheckBox:Unchecked";

        private readonly string _folder = TestPaths.NewFolder();
        private readonly TestPluginHost _host = new TestPluginHost();
        private readonly Connection _connection = new Connection();

        /// <summary>The upload job as the host runs it: initialise and connect to the archive once, then upload
        /// a TIFF and its index file made here, with fields Name and Date.</summary>
        private bool Upload(string archive, string name, int size = 8, params string[] parameters)
        {
            if (_connection.UploadHandler == null)
            {
                Assert.True(_host.Start(_connection, "ArchivePath", archive));
            }
            var document = Path.Combine(_folder, name + ".tif");
            File.WriteAllBytes(document, new byte[size]);
            File.WriteAllText(Path.Combine(_folder, name + ".xml"), "<index/>");
            return _host.Upload(_connection, document, Path.Combine(_folder, name + ".xml"),
                TestPluginHost.Fields("Name", name, "Date", "2024-05-01"), parameters);
        }

        private string RecentIndex()
        {
            var value = "";
            _connection.RecentDocumentProperty(1, ref value);
            return value;
        }

        private string Stored(string archive, string path) => Path.Combine(archive, path.Replace('/', Path.DirectorySeparatorChar));

        [Fact]
        public void AnEmptyFolderBecomesAnArchiveThatIsPooledByItsPath()
        {
            var archive = Path.Combine(_folder, "archive");
            Directory.CreateDirectory(archive);
            Assert.True(Upload(archive, "first"));
            Assert.True(File.Exists(Path.Combine(archive, "store.xml")));

            var other = new[] { new UserConfigurableParameter { ID = "ArchivePath", Value = Path.Combine(_folder, "other") } };
            Assert.True(_connection.Connect(ref other));
            Assert.Equal("-1", RecentIndex());

            // The same archive object comes back from the pool: it still knows its last upload.
            var again = new[] { new UserConfigurableParameter { ID = "ArchivePath", Value = archive + "/" } };
            Assert.True(_connection.Connect(ref again));
            Assert.Equal("1", RecentIndex());
        }

        [Fact]
        public void UploadStoresTheImageItsIndexAndARecordOfTheFields()
        {
            var archive = Path.Combine(_folder, "archive");
            Assert.True(Upload(archive, "invoice"));

            Assert.Equal("1", RecentIndex());
            var store = XDocument.Load(Path.Combine(archive, "store.xml")).Root;
            Assert.Equal(new[] { "Name", "Date" }, store.Element("structure").Element("fields").Elements("field").Select(f => (string)f.Element("name")));
            var record = store.Element("data").Element("record");
            Assert.Equal("1", (string)record.Attribute("index"));
            Assert.Equal(new[] { "invoice", "2024-05-01", "documents/0001/invoice.tif" }, record.Elements().Select(e => e.Value));
            Assert.Equal(8, new FileInfo(Stored(archive, "documents/0001/invoice.tif")).Length);
            Assert.Equal("<index/>", File.ReadAllText(Stored(archive, "documents/0001/invoice.xml")));
        }

        [Fact]
        public void ArchiveIdNamesAndMaxFileCountKeepTheirFirstValuesAndFillNewFolders()
        {
            var archive = Path.Combine(_folder, "archive");
            Assert.True(Upload(archive, "a", 8, "UseOriginalFilenames", Unchecked, "StoreIndexes", Unchecked, "MaxFileCount", "2"));
            // Original filenames cannot be switched on after the archive is created.
            Assert.True(Upload(archive, "b", 8, "MaxFileCount", "2"));
            Assert.True(Upload(archive, "c", 8, "MaxFileCount", "2"));

            var paths = XDocument.Load(Path.Combine(archive, "store.xml")).Descendants("path").Select(p => p.Value);
            Assert.Equal(new[] { "documents/0001/1.tif", "documents/0001/2.tif", "documents/0002/3.tif" }, paths);
            Assert.True(paths.All(p => File.Exists(Stored(archive, p))));
            Assert.False(File.Exists(Stored(archive, "documents/0001/1.xml")));
        }

        [Fact]
        public void AnUploadOverTheMaxArchiveSizeIsRefused()
        {
            var archive = Path.Combine(_folder, "archive");
            Assert.True(Upload(archive, "small", 600000, "MaxArchiveSize", "1"));
            Assert.False(Upload(archive, "large", 600000, "MaxArchiveSize", "1"));

            Assert.Single(XDocument.Load(Path.Combine(archive, "store.xml")).Descendants("record"));
            Assert.False(Directory.EnumerateFiles(archive, "large.*", SearchOption.AllDirectories).Any());
        }

        [Fact]
        public void CustomUploadFieldsAreTheArchivesFieldsAsStrings()
        {
            Assert.True(Upload(Path.Combine(_folder, "archive"), "invoice"));

            UploadTargetField[] upload_fields = null, custom_fields = null;
            var parameters = _connection.UploadHandler.UploadParameters;
            Assert.Equal(1, _connection.UploadHandler.GetCustomUploadFields(ref upload_fields, ref parameters, ref custom_fields));
            Assert.Equal(new[] { "Name:String", "Date:String" }, custom_fields.Select(f => f.FieldName + ":" + f.SelectedType));
        }

        [Fact]
        public void AMaxArchiveSizeThatIsNoNumberOrTwoConnectionParametersFail()
        {
            Assert.False(Upload(Path.Combine(_folder, "archive"), "invoice", 8, "MaxArchiveSize", "abc"));
            Assert.Contains("The Max Archive Size value 'abc' is not a number. Please check the upload settings.", _host.UserMessages);

            var two = new[] { new UserConfigurableParameter { ID = "ArchivePath", Value = _folder }, new UserConfigurableParameter { ID = "Other" } };
            Assert.False(_connection.Connect(ref two));
        }
    }
}
