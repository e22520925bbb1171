/*
 * Checks the shared helpers under downloads, uploads and saved searches. SplitExtended must read
 * back quoted values, the versioned path must pick a free name, a stream can delete its file on
 * close, MIME lookup must work without the registry, and NonNull and NaturalComparer are
 * exercised.
 */
namespace PriraTor.Tests.ConnectorSdkCore
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using PriraTor.Connectors.Sdk.Common;
    using Xunit;

    /// <summary>The shared helpers the connectors' downloads, uploads and saved searches rest on.</summary>
    public class CommonTests
    {
        [Fact]
        public void SplitExtended_ReadsBackWhatQuoteValuesWrote()
        {
            var values = new[] { "Title~2", "a, b", "say \"hi\"", "" };

            // QuoteValues wraps each value in the quote string, so the commas and quotes inside
            // values survive the join.
            var text = string.Join(",", values.QuoteValues("\""));

            // With no limit (-1), all four values come back, including "a, b", the one with
            // embedded quotes and the empty one.
            Assert.Equal(values, text.SplitExtended(",", true, -1, StringComparison.CurrentCultureIgnoreCase));
            // A limit of 2 stops after the first separator, so the rest "y,z" stays one value.
            Assert.Equal(new[] { "x", "y,z" }, "x,y,z".SplitExtended(",", true, 2, StringComparison.Ordinal));
        }

        [Fact]
        public void DownloadedFile_GetsAFreeNameAndGoesAwayWhenItsStreamCloses()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var taken = Path.Combine(folder, "doc.pdf");
                File.WriteAllText(taken, "x");

                // doc.pdf already exists, so the next free name is "doc (1).pdf".
                var path = FileSystemUtil.GenerateVersionedFilePath(taken, 0);
                // FileShare.Delete lets the file be deleted while this stream still has it open.
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Delete))
                {
                    // After this call, closing the stream removes the file, which is why it is
                    // gone once the using block ends.
                    FileSystemUtil.SetStreamToBeDeletedOnClose(new LoggingTests.Context(), stream);
                    stream.WriteByte(1);
                }

                Assert.Equal(Path.Combine(folder, "doc (1).pdf"), path);
                Assert.False(File.Exists(path));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MimeUtil_ResolvesWithoutTheWindowsRegistry()
        {
            // On Windows, or where /etc/mime.types is missing, the test returns early and passes
            // without asserting.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || !File.Exists("/etc/mime.types"))
            {
                return;
            }

            Assert.Equal("application/pdf", MimeUtil.GetMimeTypeFromExtension("pdf"));
            Assert.Equal(".pdf", MimeUtil.GetExtensionFromMimeType("image/x-pdf"));
            // An unknown extension gives an empty string, not null.
            Assert.Equal("", MimeUtil.GetMimeTypeFromExtension(".no-such-extension"));
        }

        [Fact]
        public void ExtensionMethods_NonNullDropsNullsAndNaturalComparerOrdersNumbers()
        {
            Assert.Equal("", ((string)null).NonNull());
            Assert.Equal(new[] { "a" }, new[] { "a", null }.NonNull());
            // Item2 sorts before item10 because the comparer compares the digit runs as numbers, 2
            // before 10, whatever the case of the letters.
            Assert.Equal(new[] { "Item2", "item10" }, new[] { "item10", "Item2" }.OrderBy(s => s, new NaturalComparer()));
        }
    }
}
