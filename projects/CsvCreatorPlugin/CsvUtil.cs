/*
 * Writes one CSV record: each value in quotes with inner quotes doubled, commas between values,
 * and the platform newline after the last.
 */
using System.IO;
using PriraTor.PluginUtils.Common;

namespace CsvCreatorPlugin
{
    internal static class CsvUtil
    {
	    private static string FormatValue(string value)
	    {
		    // For example, a"b is written as "a""b".
		    var formatted_value = (value.NonNull()).Replace("\"", "\"\"");
		    return "\"" + formatted_value + "\"";
	    }

	    internal static void WriteLine(StreamWriter stream_writer, string[] raw_values)
	    {
		    // A null or empty array writes nothing, not even a newline.
		    for (var i = 0; i < ArrayUtil.Length(raw_values); i++)
		    {
			    stream_writer.Write(FormatValue(raw_values[i]));
			    if (i < raw_values.Length - 1)
			    {
				    stream_writer.Write(",");
			    }
			    else
			    {
				    stream_writer.Write(System.Environment.NewLine);
			    }
		    }
		}
    }
}
