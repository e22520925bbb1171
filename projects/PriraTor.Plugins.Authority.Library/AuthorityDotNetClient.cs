/*
 * Talks in-process to the AuthorityAPI object from the AuthDRIX assembly. Initialise must succeed
 * first, because every other member uses the _authority instance it creates. While that instance
 * is built, a temporary AssemblyResolve handler finds AuthDRIX.exe by searching the PATH
 * directories. ShowModuleXml opens the module dialog and treats an integer reply as having no XML.
 * Otherwise it parses the XML reply, reads the requested field from the children of its root
 * element, and fills [NAME] placeholders in a description template from child nodes with the same
 * name. The methods report failure through return values, error strings and log entries; the
 * properties do not catch exceptions.
 */
using AuthDRIX;
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Plugins.Authority.Library
{
    public class AuthorityDotNetClient : IAuthorityClient
    {
        /// <summary>
        /// Stays null until Initialise succeeds, so the properties throw NullReferenceException if
        /// read before that.
        /// </summary>
        AuthorityAPI _authority = null;
        readonly ILogging _logger;

        public AuthorityDotNetClient(ILogging logger)
        {
            _logger = logger;
        }

        #region IAuthorityClient implementation

        /// <summary>
        /// These read the API object directly, so any exception it raises reaches the caller.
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
                // The handler is attached only for the call that builds the API object. The
                // finally block removes it even when construction fails.
                AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolve;
                this.Initialise();
                success = true;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                success = false;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= AssemblyResolve;
            }

            return success;
		}

        /// <summary>
        /// Handles only the AuthDRIX name. Any other assembly gets null, so normal resolution
        /// applies to it.
        /// </summary>
        private Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name);

            if(name.Name == "AuthDRIX")
            {
                // Load Path information from the environment;
                // Grab the first occurrence of an application matching our filter
                string[] paths = Environment.GetEnvironmentVariable("PATH")
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                // Directories are tried in PATH order, and the first that holds the file wins. For
                // example, with PATH "C:\A;C:\B" it checks C:\A\AuthDRIX.exe, then
                // C:\B\AuthDRIX.exe.
                foreach (var path in paths)
                {
                    var file = Path.Combine(path, name.Name + ".exe");

                    if (File.Exists(file))
                    {
                        _logger.LogPluginMessage(string.Format("Loading assembly: {0}", file), PluginDebugLevel.Normal);
                        return Assembly.LoadFrom(file);
                    }
                }
            }

            return null;
        }

        void Initialise()
        {
            _authority = new AuthDRIX.AuthorityAPI();
        }

        public bool GetModuleData(string lookup_query, string data_field, out string data_value, out string error_message)
        {
            // On failure it returns false with the exception message, and data_value stays "".
            bool success = false;
            error_message = "";
            data_value = "";

            try
            {
                data_value = _authority.GetModuleData(lookup_query, data_field);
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
            // The raw template is returned as the description if the method stops before
            // substitution.
            description = description_format;

            try
            {
                string input_xml = "";
                var result = _authority.ShowModuleXML(prog_alias, input_xml);

                // Check if result is an error code
                int error_code = 0;

                // A reply that parses entirely as an integer carries no XML. The method returns
                // false, and description stays the unfilled template.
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
                    // Placeholder filling runs even when the data field was missing, and it does
                    // not change success. The pattern matches letters, digits and underscores
                    // between square brackets, in either case.
                    var matches = regex.Matches(description_format);
                    description = description_format;

                    if (matches != null && matches.Count > 0)
                    {
                        foreach (Match match in matches)
                        {
                            // Each placeholder re-parses the whole reply. For example, the
                            // template "Case [CA_NAME_NO]" with
                            // <root><ca_name_no>12\r\nA</ca_name_no></root> becomes "Case 12 A",
                            // because names match without regard to case and newlines become
                            // spaces.
                            var placeholder_node = FindNodeInXmlResult(result, match.Value.Trim(new[] { '[', ']' }));
                            if (placeholder_node != null)
                            {
                                _logger.LogPluginMessage(string.Format("Found placeholder {0} node", match.Value), PluginDebugLevel.Normal);
                                var value = ReplaceNewLineCharacters(placeholder_node.InnerText, " ");
                                // Replace changes every occurrence, so a placeholder repeated in
                                // the template is filled on its first match, and later matches
                                // find nothing left to replace.
                                description = description.Replace(match.Value, value);
                            }
                            else
                            {
                                _logger.LogPluginMessage(string.Format("Unable to find placeholder {0} node", match.Value), PluginDebugLevel.Verbose);
                                // An unmatched placeholder is removed; for example, "Ref [X]"
                                // becomes "Ref ".
                                description = description.Replace(match.Value, "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches XML parse errors. Because substitution is done step by step,
                // description may already be partly filled when an error occurs.
                _logger.LogException(ex);
                success = false;
            }

            return success;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Parses the reply again on every call and searches only the direct children of the
        /// element named "root". If there is no such element, doc["root"] is null, and the
        /// resulting exception is caught by ShowModuleXml.
        /// </summary>
        XmlNode FindNodeInXmlResult(string xml_result, string local_name)
        {
            var doc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the reply are not
            // fetched.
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
        /// Null or empty input is returned as it is. Otherwise CRLF runs collapse first, then runs
        /// of lone CR or LF, each run into one space. For example, "a\r\n\r\nb\nc" becomes "a b c".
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
