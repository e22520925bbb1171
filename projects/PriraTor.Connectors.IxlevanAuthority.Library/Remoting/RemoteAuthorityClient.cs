/*
 * Wraps one AuthorityAPI object, loaded from the Authority client's executable, and exposes its
 * lookups through the service contract. Initialise has to succeed before any other member is used,
 * since the properties and both lookup methods all go through _authority, which it creates. The
 * lookup methods report their outcome through return values and out parameters. Details are added
 * to an in-memory queue through Log, and the client empties that queue with GetQueuedLogMessages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml;
using AuthDRIX;

namespace PriraTor.Connectors.IxlevanAuthority.Library.Remoting
{
    /// <summary>
    /// The service of the client host: the Authority client's AuthorityAPI (AuthDRIX.exe, found on PATH), with
    /// its log messages queued for GetQueuedLogMessages. One instance serves every call, one call at a time.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single)]
    internal class RemoteAuthorityClient : IRemoteAuthorityClient
    {
        /// <summary>
        /// Filled by Log and emptied by GetQueuedLogMessages, and it grows until the client
        /// collects it.
        /// </summary>
        private readonly List<MessageInfo> _messages = new List<MessageInfo>();
        private AuthorityAPI _authority;

        public string UserName => _authority.UserName;
        public string ServerName => _authority.DBServerName;
        public string ClientVersion => _authority.GetType().Assembly.GetName().Version.ToString();
        public bool Connected => _authority.IsActive();

        public bool Initialise(out string error_message)
        {
            error_message = "";
            // Attached before CreateApi runs so that a request for AuthDRIX made while creating
            // the API can be answered from PATH; the finally detaches it whether creation succeeds
            // or throws.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveFromPath;
            try
            {
                CreateApi();
                return true;
            }
            catch (Exception ex)
            {
                // The message goes both to the caller and to the queue.
                error_message = ex.Message;
                Log(LogLevels.ErrorSevere, ex.Message);
                return false;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= ResolveFromPath;
            }
        }

        /// <summary>
        /// Apart from Initialise, so that AuthDRIX is first needed once the resolver is attached.
        /// </summary>
        private void CreateApi()
        {
            _authority = new AuthorityAPI();
        }

        private Assembly ResolveFromPath(object sender, ResolveEventArgs args)
        {
            // args.Name is a full display name; only its simple name is compared,
            // case-sensitively.
            var name = new AssemblyName(args.Name).Name;
            if (name != "AuthDRIX")
            {
                return null;
            }
            // PATH folders are tried in order and the first AuthDRIX.exe wins: with PATH
            // "C:\a;C:\b" and the file only in C:\b, C:\b\AuthDRIX.exe is loaded. Empty entries
            // are dropped, and an unset PATH searches nothing and returns null.
            foreach (var folder in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                var file = Path.Combine(folder, name + ".exe");
                if (File.Exists(file))
                {
                    Log(LogLevels.InfoNormal, $"Loading assembly: {file}");
                    return Assembly.LoadFrom(file);
                }
            }
            return null;
        }

        public bool GetModuleData(string lookup_query, string data_field, out string data_value, out string error_message)
        {
            // Unlike ShowModuleXml, a failure here is returned only in error_message and is not
            // queued.
            data_value = "";
            error_message = "";
            try
            {
                data_value = _authority.GetModuleData(lookup_query, data_field);
                return true;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Shows the module's enquiry; the record picked gives data_value from its data_field, and description is
        /// description_format with each [FIELD] replaced by that field ("" when the record lacks it). A number
        /// instead of XML means the enquiry was cancelled or failed.
        /// </summary>
        public bool ShowModuleXml(string prog_alias, string data_field, string description_format, out string data_value, out string description)
        {
            data_value = "";
            // When the dialog gives a number, the format is returned unchanged, with its
            // placeholders still in it.
            description = description_format;
            try
            {
                var result = _authority.ShowModuleXML(prog_alias, "");
                // int.TryParse accepts surrounding whitespace and a sign, so " -1" also counts as
                // a number.
                if (int.TryParse(result, out _))
                {
                    Log(LogLevels.WarnNormal, $"User canceled dialog, or the dialog failed to display. Result={result}");
                    return false;
                }
                Log(LogLevels.InfoDetail, result);

                // With XmlResolver null, no external DTDs or entities are fetched while loading.
                var document = new XmlDocument { XmlResolver = null };
                document.LoadXml(result);
                string FieldText(string name)
                {
                    // Only direct children of the root element are searched; names match
                    // case-insensitively and the first match wins. Line breaks in the text
                    // collapse to one space, so "a\r\n\r\nb" becomes "a b". A document with no
                    // root element throws here and ends in the catch.
                    var node = document["root"].ChildNodes.Cast<XmlNode>().FirstOrDefault(n => string.Equals(n.LocalName, name, StringComparison.OrdinalIgnoreCase));
                    return node == null ? null : Regex.Replace(node.InnerText, @"(\r\n|\r|\n)+", " ");
                }
                // Example: the format "[CODE] - [NAME]" with a CODE child of 42 and no NAME child
                // gives "42 - ". The description is filled even when data_field turns out to be
                // missing below.
                description = Regex.Replace(description_format, @"\[[A-Z0-9_]+\]", m => FieldText(m.Value.Trim('[', ']')) ?? "", RegexOptions.IgnoreCase);
                data_value = FieldText(data_field);
                if (data_value == null)
                {
                    data_value = "";
                    Log(LogLevels.WarnNormal, $"Unable to locate data field: {data_field}");
                    return false;
                }
                Log(LogLevels.InfoDetail, $"Found data field: {data_field} = {data_value}");
                return true;
            }
            catch (Exception ex)
            {
                Log(LogLevels.ErrorSevere, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Each message is returned once.
        /// </summary>
        public List<MessageInfo> GetQueuedLogMessages()
        {
            // Copying before clearing returns a snapshot, so the caller gets each message once.
            var messages = new List<MessageInfo>(_messages);
            _messages.Clear();
            return messages;
        }

        private void Log(LogLevels level, string message)
        {
            _messages.Add(new MessageInfo { LogLevel = level, LogMessage = message });
        }
    }
}
