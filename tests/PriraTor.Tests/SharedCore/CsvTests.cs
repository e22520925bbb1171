/*
 * Checks CSV reading through two entry points: CsvReader.Open on a temporary file, and CsvParser
 * over an in-memory string through the Parse helper. The expected results fix how headers,
 * quoting, blank lines, delimiters of one or more characters, partial delimiters and quoted line
 * breaks are handled.
 */
namespace PriraTor.Tests.SharedCore
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.Connectors.Shared.Core.Csv;
    using Xunit;

    /// <summary>CSV reading as the connectors' bulk and lookup jobs use it (075 Shared/Core).</summary>
    public class CsvTests
    {
        private static string[][] Parse(string text, string delimiter)
        {
            // ParseLines is materialised with ToArray so that callers can index lines and call
            // Single on the result.
            return new CsvParser(new StringReader(text), delimiter).ParseLines().ToArray();
        }

        [Fact]
        public void Open_ReadsHeaderQuotedFieldsAndSkipsBlankLines()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, "Code,Name,Note\r\n\r\n1,\"Smith, John\",\"said \"\"hi\"\"\"\r\n2,Brown,\r\n");
            try
            {
                var reader = CsvReader.Open(path, true, true, true, NullLogger.Instance);

                // The file holds a header, an empty line and two data rows, and the count expected
                // is 2.
                Assert.Equal(2, reader.LineCount);
                Assert.Equal("Smith, John", reader[0].ColumnValue("Name"));
                Assert.Equal("said \"hi\"", reader[0].ColumnValue("Note"));
                // The trailing comma of row 2 yields an empty third field, while a column name the
                // header lacks gives null.
                Assert.Equal("", reader[1].ColumnValue(2));
                Assert.Null(reader[1].ColumnValue("Missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("a\tb\tc", "\t")]
        [InlineData("a||b||c", "||")]
        [InlineData("a<|>b<|>c", "<|>")]
        public void Parser_SplitsOnSingleTwoAndMultiCharDelimiters(string text, string delimiter)
        {
            Assert.Equal(new[] { "a", "b", "c" }, Parse(text, delimiter).Single());
        }

        [Fact]
        public void Parser_KeepsPartialDelimitersQuotesAndQuotedLineBreaksInTheField()
        {
            Assert.Equal(new[] { "a<|b", "c" }, Parse("a<|b<|>c", "<|>").Single());
            Assert.Equal(new[] { "a|b" }, Parse("a|b", "||").Single());
            // With delimiter "<<<|", the surplus leading "<" stays in the first field and the last
            // four characters before b form the delimiter.
            Assert.Equal(new[] { "a<", "b" }, Parse("a<<<<|b", "<<<|").Single());

            var lines = Parse("1,\"x,\r\ny\"\r\n2,z", ",");
            // The quoted field keeps its quotes and its CRLF comes back as Environment.NewLine, so
            // the expected value is built from it.
            Assert.Equal(new[] { "1", "\"x," + Environment.NewLine + "y\"" }, lines[0]);
            Assert.Equal(new[] { "2", "z" }, lines[1]);
        }
    }
}
