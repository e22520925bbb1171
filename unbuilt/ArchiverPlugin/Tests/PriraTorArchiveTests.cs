/*
 * NUnit tests for PriraTorArchive that work on fixed local folders. Before each test, the archive
 * folder is deleted recursively so that construction starts from nothing. The existence tests read
 * two other folders that the fixture never creates or deletes, so the first passes only if an
 * archive is already present at its path.
 */
using System.IO;
using NUnit.Framework;
using PriraTor.PluginUtils.Common;
using ArchiverPlugin.Archiver;
using ArchiverPlugin.Archiver.Models;

namespace ArchiverPlugin.Tests
{
        [TestFixture]
        public class PriraTorArchiveTests
        {
                string _archivePath = "C:\\Temp\\NUnitArchiveTests";
                string _isAnArchivePath = "C:\\Temp\\NUnitArchiveDoesExist";
                string _notAnArchivePath = "C:\\Temp\\NUnitArchiveDoesntExist";
                
                [NUnit.Framework.SetUp]
                public void Init()
                {
                        if (Directory.Exists(_archivePath))
                        {
                                Directory.Delete(_archivePath, true);
                        }
                }
                
                [Test]
                public void InitArchive()
                {
                        // Checks that the archive keeps the path exactly as given.
                        PriraTorArchive archive = new PriraTorArchive(_archivePath, new PluginLogger(null));
                        Assert.AreEqual(archive.ArchivePath, _archivePath);
                }
                
                [Test]
                public void IsExistingArchiveYes()
                {
                        Assert.True(PriraTorArchive.IsExistingArchive(_isAnArchivePath, new PluginLogger(null)));
                }
                
                [Test]
                public void IsExistingArchiveNo()
                {
                        Assert.False(PriraTorArchive.IsExistingArchive(_notAnArchivePath, new PluginLogger(null)));
                }
        }
}
