/*
 * Replaces a fixed set of %NAME% tokens in profile text with the user id, the current date and
 * time, the file name without extension, or values taken from the host's placeholders. Text
 * without a '%' is returned unchanged.
 */
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;
using System;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    internal static class ProfilePlaceholderReplacer
    {
        /// <summary>
        /// Example: "%FILENAME%-%AUTHOR_ID%" with filename_noext "scan01" and current_userid "u1"
        /// becomes "scan01-u1"; tokens not in this list are left as they are.
        /// </summary>
        internal static string ReplacePlaceholders(IContext context, string text, string current_userid = "", string filename_noext = "")
        {
            try
            {
                // Null or empty text skips all work and is returned as passed in.
                if(string.IsNullOrEmpty(text) == false)
                {
                    if (text.Contains(@"%"))
                    {
                        string temp = text;
                        context.Logger.LogInformation("Found '%' in text: {0}", text);
                        context.Logger.LogDebug("Looking for eDocs specific placeholders.");

                        // Each check tests the original text, while replacements build up in temp,
                        // so the tokens are handled in this fixed order.
                        if (text.Contains(@"%AUTHOR_ID%"))
                        {
                            temp = temp.Replace(@"%AUTHOR_ID%", current_userid);
                        }

                        if(text.Contains("%DATE%"))
                        {
                            temp = temp.Replace("%DATE%", DateTime.Now.ToString("yyyy/MM/dd"));
                        }

                        if (text.Contains("%TIME%"))
                        {
                            // The "HH" pattern is a 24-hour clock, so 14:05:09 becomes
                            // "14/05/09".
                            temp = temp.Replace(@"%TIME%", DateTime.Now.ToString("HH/mm/ss"));
                        }

                        if (text.Contains(@"%FILENAME%"))
                        {
                            temp = temp.Replace(@"%FILENAME%", filename_noext);
                        }

                        // This token and %IMPORT_DIRNAME% are resolved through the host's own
                        // placeholder syntax rather than a value passed in by the caller.
                        if (text.Contains(@"%BARCODE%"))
                        {
                            context.Logger.LogInformation("Attempting to replace %BARCODE% placeholder with Job BarcodeDoc1Value1 setting value.");
                            temp = temp.Replace(@"%BARCODE%", context.ReplacePlaceholders("<<BD1V1>>"));
                        }

                        if (text.Contains(@"%IMPORT_DIRNAME%"))
                        {
                            context.Logger.LogInformation("Attempting to replace %IMPORT_DIRNAME% placeholder with Job ImportDirectory setting value.");
                            temp = temp.Replace(@"%IMPORT_DIRNAME%", context.ReplacePlaceholders("<<S7>>"));
                        }

                        return temp;
                    }
                    context.Logger.LogDebug("No '%' found in text. Not looking for eDocs specific placeholders.");
                }

            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
            }
            return text;
        }
    }
}
