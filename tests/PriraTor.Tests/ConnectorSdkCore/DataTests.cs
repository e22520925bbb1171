/*
 * Exercises the SDK data helpers on temporary files and in-memory objects: a CSV file read by
 * header name, an XML index document built node by node and then saved, a cache manager holding
 * named memory caches, and integer and boolean conversion of setting values. Each file-based test
 * writes to a fresh temp path and deletes it in a finally block, so a failing assertion still
 * removes the file. The CSV and XML tests use LoggingTests.Context as their logger, which records
 * entries in a list.
 */
namespace PriraTor.Tests.ConnectorSdkCore
{
    using System;
    using System.IO;
    using System.Linq;
    using PriraTor.Connectors.Sdk.Cache;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.Data;
    using PriraTor.Connectors.Sdk.Extensions;
    using Xunit;

    /// <summary>Index files, CSV line items, cached lookups and typed settings as the connectors read and write them.</summary>
    public class DataTests
    {
        [Fact]
        public void CsvReader_ReadsLineItemsByHeaderName()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Every line ends in a comma, to match trailingEmptyColumnAtEndOfEveryLine. The
                // quoted "1,50" checks that a comma inside quotes stays in the value. The line B2
                // has one column fewer than the header, so forceLinesShorterThanHeaderAsNull reads
                // its Amount as null. The count of 3, with A1 at index 1 and B2 at index 2, shows
                // the empty line between them is not counted.
                File.WriteAllText(path, "Code,Amount,\r\nA1,\"1,50\",\r\n\r\nB2,\r\n");

                var reader = CsvReader.Open(path, headerRow: true, forceLinesShorterThanHeaderAsNull: true, trailingEmptyColumnAtEndOfEveryLine: true, logger: new LoggingTests.Context());

                Assert.Equal(3, reader.LineCount);
                // The header says Amount but the lookup uses amount, so column names match
                // regardless of case.
                Assert.Equal("1,50", reader[1].GetColumnValue("amount"));
                Assert.Null(reader[2].GetColumnValue("Amount"));
                // A name absent from the header gives null rather than throwing.
                Assert.Null(reader[1].GetColumnValue("Missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SimpleXmlDocument_WritesAnIndexFileWithoutInvalidCharacters()
        {
            var path = Path.GetTempFileName();
            try
            {
                var document = new SimpleXmlDocument(new LoggingTests.Context());
                var root = document.CreateDefaultDocumentNode("email");
                root.AppendAttribute("uid", "7");
                root.AppendChildNodeWithText("subject", "Hi\u0001 & bye");
                root.AppendChildNode("body").AppendChildNodeWithText("script", "x");
                // RemoveChild is called on the document node, yet script sits under body; the
                // empty body asserted below shows the removal reaches nested elements.
                document.DocumentNode.RemoveChild("script");

                Assert.True(document.Save(path));
                var xml = System.Xml.Linq.XDocument.Load(path);
                Assert.Equal("7", xml.Root.Attribute("uid").Value);
                Assert.Equal("Hi & bye", xml.Root.Element("subject").Value);
                Assert.Empty(xml.Root.Element("body").Elements());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MemoryCache_FetchesAgainOnlyOnceExpired()
        {
            var calls = 0;
            var cache = new CacheManager();
            // The ++calls inside the refresh delegate runs once per fetch, so the returned value
            // counts fetches. Getting [1] on the second read shows the first read's items were
            // kept and not fetched again.
            cache.Add("Accounts", new MemoryCache<int> { RefreshMethod = () => Enumerable.Repeat(++calls, 1) });
            // A zero lifetime with no RefreshMethod still returns the seeded items, as the {5}
            // assert below expects.
            cache.Add("Codes", new MemoryCache<int> { CacheLifetime = TimeSpan.Zero, Items = new() { 5 } });

            cache.GetItems<int>("Accounts");
            Assert.Equal(new[] { 1 }, cache.GetItems<int>("Accounts"));
            Assert.Equal(new[] { 5 }, cache.GetItems<int>("Codes"));
            // Clear drops the registered caches themselves, not only their items.
            cache.Clear();
            Assert.False(cache.Contains("Accounts"));
        }

        /// <summary>
        /// A bare ISettingValue so that the conversion extensions can be tried on raw strings.
        /// </summary>
        sealed class Setting : ISettingValue
        {
            public string Value { get; set; }
        }

        [Fact]
        public void SettingValues_FallBackToTheDefaultWhenNotOfTheType()
        {
            // Empty and non-numeric text fall back to the default. Surrounding spaces are trimmed
            // before parsing, so " 25 " gives 25.
            Assert.Equal(200, new Setting { Value = "" }.ValueAsInt32(200));
            Assert.Equal(200, new Setting { Value = "lots" }.ValueAsInt32(200));
            Assert.Equal(25, new Setting { Value = " 25 " }.ValueAsInt32(200));
            Assert.Equal(25, new Setting { Value = "25" }.ValueAs<int>());
            // Empty text gives the default true, while "False" is parsed whatever the default.
            Assert.True(new Setting { Value = "" }.ValueAsBoolean(true));
            Assert.False(new Setting { Value = "False" }.ValueAsBoolean(true));
        }
    }
}
