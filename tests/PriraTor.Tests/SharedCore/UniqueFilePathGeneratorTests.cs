/*
 * Checks that GenerateVersionedFilePath returns the requested path while no file holds it, and
 * otherwise the first " (n)" name not on disk. It also checks that the method throws IOException
 * once maxRetries numbered names are all taken. Each test works in its own temporary folder, which
 * the field initialiser creates per test instance and Dispose deletes with its contents.
 */
namespace PriraTor.Tests.SharedCore
{
    using System;
    using System.IO;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Shared.Core.IO;
    using Xunit;

    /// <summary>Imports and downloads write to a path no file holds yet (FileMode.CreateNew follows).</summary>
    public class UniqueFilePathGeneratorTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void GivesTheFirstFreeNumberedName()
        {
            var generator = new UniqueFilePathGenerator(NullLogger.Instance);
            var path = Path.Combine(_folder, "A1_V7.pdf");

            Assert.Equal(path, generator.GenerateVersionedFilePath(path));

            File.WriteAllText(path, "");
            File.WriteAllText(Path.Combine(_folder, "A1_V7 (1).pdf"), "");
            // With A1_V7.pdf and A1_V7 (1).pdf on disk, the search steps past (1) and returns
            // A1_V7 (2).pdf.
            var free_path = generator.GenerateVersionedFilePath(path, 0);

            Assert.Equal(Path.Combine(_folder, "A1_V7 (2).pdf"), free_path);
            // CreateNew throws if the file already exists, so opening with it proves the returned
            // path was free.
            using (new FileStream(free_path, FileMode.CreateNew)) { }
        }

        [Fact]
        public void ThrowsWhenMaxRetriesNamesAreAllTaken()
        {
            var path = Path.Combine(_folder, "doc.txt");
            File.WriteAllText(path, "");
            File.WriteAllText(Path.Combine(_folder, "doc (1).txt"), "");

            // With doc.txt and doc (1).txt both taken, one retry does not reach a free name, so
            // the call throws.
            Assert.Throws<IOException>(() => new UniqueFilePathGenerator(NullLogger.Instance).GenerateVersionedFilePath(path, maxRetries: 1));
        }
    }
}
