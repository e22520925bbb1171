/*
 * Expands percent-delimited placeholders in profile field text and returns the input unchanged
 * when it is null, empty or holds no '%'. Each known token is replaced wherever it occurs. Author
 * ID and file name come from the arguments, date and time from the local clock, and the barcode
 * and import-directory tokens from the context's own placeholder expansion. Any exception is
 * logged and the original text is returned.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using System;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    /// <summary>
    /// Used to replace placeholders associated with profile form KFI fields only
    /// </summary>
    internal static class ProfilePlaceholderReplacer
    {
        /// <summary>
        /// Example: text "%AUTHOR_ID%_%FILENAME%" with current_userid "u1" and filename_noext
        /// "scan" gives "u1_scan". Unknown tokens such as "%FOO%" stay as written. Both optional
        /// arguments default to empty, so their tokens are simply removed when the values are not
        /// supplied.
        /// </summary>
        internal static string ReplacePlaceholders(IContext context, string text, string current_userid = "", string filename_noext = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    if (text.Contains("%"))
                    {
                        var new_text = text;
                        context.LogDebugMessage(LogLevel.Trace, "Found '%' in text: {0}", text);
                        context.LogDebugMessage(LogLevel.Debug, "Looking for eDocs specific placeholders.");

                        // Each Contains check looks at the original text, while each Replace works
                        // on new_text so that the results build up. Matching is case-sensitive, so
                        // "%author_id%" is left unchanged.
                        if (text.Contains("%AUTHOR_ID%"))
                        {
                            new_text = new_text.Replace("%AUTHOR_ID%", current_userid);
                        }

                        if (text.Contains("%DATE%"))
                        {
                            // Month and day are always two digits, zero-padded, and the value is
                            // taken from the local clock at the moment of the call.
                            new_text = new_text.Replace("%DATE%", DateTime.Now.ToString("yyyy/MM/dd"));
                        }

                        if (text.Contains("%TIME%"))
                        {
                            // "HH" is the 24-hour clock, so 14:05:09 becomes
                            // "14/05/09". The separators are slashes, matching the date format.
                            new_text = new_text.Replace("%TIME%", DateTime.Now.ToString("HH/mm/ss"));
                        }

                        if (text.Contains("%FILENAME%"))
                        {
                            new_text = new_text.Replace("%FILENAME%", filename_noext);
                        }

                        if (text.Contains("%BARCODE%"))
                        {
                            context.LogDebugMessage(LogLevel.Trace, "Attempting to replace %BARCODE% placeholder with Job BarcodeDoc1Value1 setting value.");
                            // Unlike the tokens above, this value does not come from the method's
                            // arguments; it comes from the context's own placeholder expansion, so
                            // it depends on the current job context.
                            new_text = new_text.Replace("%BARCODE%", context.ReplacePlaceholders("<<BD1V1>>"));
                        }

                        if (text.Contains("%IMPORT_DIRNAME%"))
                        {
                            context.LogDebugMessage(LogLevel.Trace, "Attempting to replace %IMPORT_DIRNAME% placeholder with Job ImportDirectory setting value.");
                            new_text = new_text.Replace("%IMPORT_DIRNAME%", context.ReplacePlaceholders("<<S7>>"));
                        }

                        return new_text;
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.Debug, "No '%' found in text. Not looking for eDocs specific placeholders.");
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, control falls through to return the unmodified input, discarding
                // any replacements already made.
                context.LogException(LogLevel.Error, ex, false);
            }

            return text;
        }
    }
}
