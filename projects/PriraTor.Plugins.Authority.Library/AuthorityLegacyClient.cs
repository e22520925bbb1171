/*
 * Implements the same IAuthorityClient contract as AuthorityDotNetClient, but through the COM
 * interop wrapper of AuthDRIX rather than the .NET assembly, so no assembly resolve hook is
 * needed. Initialise creates the interop class instance that all other members use. GetModuleData
 * and ShowModuleXml pass their arguments by ref, as the interop signatures require. ShowModuleXml
 * handles the reply exactly as the .NET client does: an integer reply means no XML, the field is
 * looked up under root, and placeholders are filled. Exceptions are written to the sink through
 * LoggerExtensions.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using AuthLib = Interop.AuthDRIX;

namespace PriraTor.Plugins.Authority.Library
{
    public class AuthorityLegacyClient : IAuthorityClient
    {
        /// <summary>
        /// Stays null until Initialise succeeds. The properties and calls below depend on it.
        /// </summary>
        AuthLib.AuthorityAPI _authority = null;
        readonly ILogging _logger;

        public AuthorityLegacyClient(ILogging logger)
        {
            _logger = logger;
        }

        #region IAuthorityClient implementation

        /// <summary>
        /// These read the COM object directly, so exceptions reach the caller.
        /// </summary>
        public string UserName { get { return _authority.UserName; } }
        public string ServerName { get { return _authority.DBServerName; } }
        public bool Connected { get { return _authority.IsActive(); } }

        public bool Initialise(out string error_message)
        { 
            bool success = false;
            error_message = "";

            try
            {
                // Creates the interop class instance. Any failure here is caught below and
                // returned as error_message.
                _authority = new AuthLib.AuthorityAPIClass();
                success = true;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                // Calls the extension method in static form, which writes two Critical entries.
                PriraTor.PluginUtils.Common.LoggerExtensions.LogException(_logger, ex);
                success = false;
            }

            return success;
		}

        public bool GetModuleData(string lookup_query, string data_field, out string data_value, out string error_message)
        {
            bool success = false;
            error_message = "";
            data_value = "";

            try
            {
                // Boxed into object locals because the interop call takes ref object parameters.
                // Any changes the callee makes to them are discarded.
                object lookup = lookup_query;
                object field_name = data_field;

                data_value = _authority.GetModuleData(ref lookup, ref field_name);

                success = true;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                success = false;
            }

            return success;
        }

        public bool ShowModuleXml(string prog_alias, string data_field, string description_format, out string data_value, out string description)
        {
            bool success = false;
            data_value = "";
            description = description_format;

            try
            {
				string input_xml = "";
                // prog_alias and input_xml are passed by ref, and input_xml starts empty.
                var result = (string)_authority.ShowModuleXML(ref prog_alias, ref input_xml);

                // Check if result is an error code
                int error_code = 0;

                // A reply that parses as an integer carries no XML, so the method returns false
                // and leaves the template unfilled.
                if(int.TryParse(result, out error_code))
                {
                    _logger.LogPluginMessage(string.Format("User canceled dialog, or the dialog failed to display. Result={0}", result), PluginDebugLevel.Verbose);
                    success = false;
                }
                else
                {
                    _logger.LogPluginMessage(result, PluginDebugLevel.Detail);

                    var data_node = FindNodeInXmlResult(result, data_field);

                    if (data_node != null)
                    {
                        data_value = ReplaceNewLineCharacters(data_node.InnerText, " ");
                        _logger.LogPluginMessage(string.Format("Found data field: {0} = {1}", data_field, data_value), PluginDebugLevel.Detail);
                        success = true;
                    }
                    else
                    {
                        _logger.LogPluginMessage(string.Format("Unable to locate data field: {0}", data_field), PluginDebugLevel.Verbose);
                        _logger.LogPluginMessage(string.Format("XML content = {0}", result.ToString()), PluginDebugLevel.Verbose);
                        success = false;
                    }

                    // Check for placeholders e.g. [CA_NAME_NO]
                    var regex = new Regex(@"\[[A-Z0-9_]+\]", RegexOptions.IgnoreCase);
                    // As in the .NET client, placeholders are filled whether or not the data field
                    // was found.
                    var matches = regex.Matches(description_format);
                    description = description_format;

                    if (matches != null && matches.Count > 0)
                    {
                        foreach (Match match in matches)
                        {
                            // For example, "[CA_NAME_NO]" is trimmed to "CA_NAME_NO" and matched,
                            // ignoring case, against the children of root.
                            var placeholder_node = FindNodeInXmlResult(result, match.Value.Trim(new[] { '[', ']' }));
                            if (placeholder_node != null)
                            {
                                // Found placeholders are logged at Detail here, where the .NET
                                // client uses Normal.
                                _logger.LogPluginMessage(string.Format("Found placeholder {0} node", match.Value), PluginDebugLevel.Detail);
                                var value = ReplaceNewLineCharacters(placeholder_node.InnerText, " ");
                                description = description.Replace(match.Value, value);
                            }
                            else
                            {
                                _logger.LogPluginMessage(string.Format("Unable to find placeholder {0} node", match.Value), PluginDebugLevel.Verbose);
                                // A placeholder with no matching node is removed from the
                                // description.
                                description = description.Replace(match.Value, "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches XML parse failures too. The description may already be partly
                // substituted when this runs.
                PriraTor.PluginUtils.Common.LoggerExtensions.LogException(_logger, ex);
                success = false;
            }

            return success;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Parses the reply again on each call and searches only the direct children of the "root"
        /// element.
        /// </summary>
        XmlNode FindNodeInXmlResult(string xml_result, string local_name)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml_result.ToString());

            foreach (XmlNode child_node in doc["root"].ChildNodes)
            {
                if (string.Compare(child_node.LocalName, local_name, ignoreCase: true) == 0)
                {
                    return child_node;
                }
            }

            return null;
        }

        /// <summary>
        /// Collapses each run of CRLF, then each run of lone CR or LF, into one space. Null or
        /// empty input is returned unchanged.
        /// </summary>
        internal static string ReplaceNewLineCharacters(string input_string, string replace_with)
        {
            if (!string.IsNullOrEmpty(input_string))
            {
                input_string = System.Text.RegularExpressions.Regex.Replace(input_string, @"(\r\n)+", " ");
                input_string = System.Text.RegularExpressions.Regex.Replace(input_string, @"(\r|\n)+", " ");
            }

            return input_string;
        }

        #endregion
    }
}
