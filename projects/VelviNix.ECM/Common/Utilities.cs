/*
 * Converts between client objects and the strings that fields store, and wraps list pickers. An
 * index becomes "Description -obj$ID view/12/34", and GetIdFromDocumentIndexString reads back what
 * follows the marker; several such strings are joined and split on "||". Task options round-trip
 * through "Key=value;..." text: CreateTaskOptionsToString writes one task and
 * GetCreateTaskOptionsFromString reads any number of them split on "||". The browse helpers ask
 * the client first and return its error message, then show IFormTools' choose-from-list form and
 * turn any result but Success into an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// Helpers the actions and forms share: the index strings fields hold ("Description -obj$ID view/12/34", several
    /// joined by "||"), the task strings ("TaskId=1;AssigneeId=5;Days=2", several joined by " || ") and the
    /// list browses of quick-add profiles, task actions and members.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// LastIndexOf finds the final marker, so a description that itself contains the marker
        /// still yields the id.
        /// </summary>
        private const string INDEX_ID_MARKER = " -obj$ID ";
        private const string INDEX_SEPARATOR = "||";

        public static string ToDocumentIndexString(IndexInfo index)
        {
            return index.Description + INDEX_ID_MARKER + index.Url;
        }

        /// <summary>
        /// The index id after the marker ("view/12/34"); the whole text when it has no marker.
        /// </summary>
        public static string GetIdFromDocumentIndexString(string index_string)
        {
            // Example: "Invoice 7 -obj$ID view/12/34" gives "view/12/34", the text after the
            // marker's 9 characters.
            var at = index_string.LastIndexOf(INDEX_ID_MARKER, StringComparison.Ordinal);
            return at < 0 ? index_string : index_string.Substring(at + INDEX_ID_MARKER.Length);
        }

        public static string[] SplitDocumentIndexesString(string value)
        {
            // Null reads as no indexes, empty pieces are dropped and each piece is trimmed, so "a
            // || b||" gives ["a", "b"].
            return (value ?? "").Split(new[] { INDEX_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        public static string JoinDocumentIndexStrings(string[] index_strings)
        {
            // Joined without spaces; a null array gives an empty string, which
            // SplitDocumentIndexesString reads back as no indexes.
            return string.Join(INDEX_SEPARATOR, index_strings ?? new string[0]);
        }

        /// <summary>
        /// The profile of a document search: the client's document view with its default search fields.
        /// </summary>
        public static SearchFormProfile GetDocumentSearchFormProfile(IEcmClient client)
        {
            // When the field query fails the view is still built, just with no fields.
            var fields = client.GetDefaultDocumentSearchFields();
            var view = new ViewSearchSettings(client.DocumentViewName, allow_hide: false, allow_lock: false)
            {
                Fields = new FieldSearchSettingsList((fields.Success ? fields.Value : new ViewFieldInfo[0])
                    .Select(f => new FieldSearchSettings(f.QueryName) { DisplayName = f.Caption })),
            };
            // One profile named "Documents" holding that single view.
            return new SearchFormProfile("Documents") { Views = new[] { view } };
        }

        /// <summary>
        /// The name of the quick-add profile the user picks (IFormTools' list places itself, so form_position is
        /// not read).
        /// </summary>
        public static EcmClientResult<string> BrowseQuickAddProfiles(IContext context, IEcmClient client, string caption, IntPtr owner_handle, ISetting form_position)
        {
            // Profiles are fetched first so a client error returns before any form is shown.
            var profiles = client.GetQuickAddProfiles();
            if (!profiles.Success)
            {
                return EcmClientResult<string>.Error(profiles.ErrorMessage);
            }

            // The single-choice overload is used; a cancelled form or any other non-Success result
            // becomes an error.
            if (context.GetService<IFormTools>().ShowChooseFromListForm(caption, "", profiles.Value.Select(p => p.Name), "", out string selected, owner_handle: owner_handle) != ActionResult.Success)
            {
                return EcmClientResult<string>.Error("No quick add profile was chosen");
            }
            return EcmClientResult<string>.Ok(selected);
        }

        public static EcmClientResult<string[]> BrowseTaskActionNames(IContext context, IEcmClient client, string caption, IntPtr owner_handle)
        {
            // Task names go to the multi-select list; with the CMIS client GetTasks always fails,
            // so this returns that error.
            var tasks = client.GetTasks();
            return tasks.Success
                ? ChooseMany(context, caption, tasks.Value.Select(t => t.TaskName), owner_handle)
                : EcmClientResult<string[]>.Error(tasks.ErrorMessage);
        }

        /// <summary>
        /// Names picked from every member, active or not.
        /// </summary>
        public static EcmClientResult<string[]> SelectMembersUnfiltered(IContext context, IEcmClient client, string caption, IntPtr parentWindowHandle = default)
        {
            // Passing false asks for every member, so the CMIS client skips its Users/Groups
            // filter.
            var members = client.GetMembers(false);
            return members.Success
                ? ChooseMany(context, caption, members.Value.Select(m => m.MemberName), parentWindowHandle)
                : EcmClientResult<string[]>.Error(members.ErrorMessage);
        }

        private static EcmClientResult<string[]> ChooseMany(IContext context, string caption, IEnumerable<string> items, IntPtr owner_handle)
        {
            // The true argument allows several picks, starting with none selected; the picks come
            // back as an array.
            if (context.GetService<IFormTools>().ShowChooseFromListForm(caption, "", items, new string[0], true, out IEnumerable<string> selected, owner_handle: owner_handle) != ActionResult.Success)
            {
                return EcmClientResult<string[]>.Error("Nothing was chosen");
            }
            return EcmClientResult<string[]>.Ok(selected.ToArray());
        }

        public static IEnumerable<CreateTaskOptions> GetCreateTaskOptionsFromString(string value)
        {
            // Each "||" piece is one task; the piece is not trimmed, but keys and values are, so "
            // || " separators also work.
            foreach (var task in (value ?? "").Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var options = new CreateTaskOptions();
                // Each piece splits on its first '=' only, so a value may itself hold '='; pieces
                // without '=' are skipped, and unknown keys fall through the switch.
                foreach (var pair in task.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
                {
                    var text = pair[1].Trim();
                    // The number is parsed for every key; text that is not an integer gives 0,
                    // which the name keys ignore. Example: "Days=2" sets Days to 2, "Days=x" sets
                    // it to 0.
                    int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number);
                    switch (pair[0].Trim())
                    {
                        case "TaskId": options.TaskId = number; break;
                        case "TaskName": options.TaskName = text; break;
                        case "AssigneeId": options.AssigneeId = number; break;
                        case "AssigneeName": options.AssigneeName = text; break;
                        // The deadline must be exactly yyyy-MM-dd, as CreateTaskOptionsToString
                        // writes it; other text throws FormatException while the caller
                        // enumerates.
                        case "Deadline": options.Deadline = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture); break;
                        case "Minutes": options.Minutes = number; break;
                        case "Hours": options.Hours = number; break;
                        case "WorkDays": options.WorkDays = number; break;
                        case "Days": options.Days = number; break;
                        case "Months": options.Months = number; break;
                        case "Years": options.Years = number; break;
                    }
                }
                // Yielded lazily, so nothing is parsed until the caller enumerates; a piece with
                // no recognised keys still yields fresh options.
                yield return options;
            }
        }

        /// <summary>
        /// The task as "Key=value" pairs joined by ';' (a deadline part only when set).
        /// </summary>
        public static string CreateTaskOptionsToString(CreateTaskOptions options)
        {
            // Ids and names are always written, so they survive a round trip even when zero or
            // empty.
            var pairs = new List<string>
            {
                "TaskId=" + options.TaskId.ToString(CultureInfo.InvariantCulture),
                "TaskName=" + options.TaskName,
                "AssigneeId=" + options.AssigneeId.ToString(CultureInfo.InvariantCulture),
                "AssigneeName=" + options.AssigneeName,
            };
            if (options.Deadline.HasValue)
            {
                pairs.Add("Deadline=" + options.Deadline.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            foreach (var (name, number) in new[] { ("Minutes", options.Minutes), ("Hours", options.Hours), ("WorkDays", options.WorkDays), ("Days", options.Days), ("Months", options.Months), ("Years", options.Years) })
            {
                // Zero and negative durations are left out, so reading the string back leaves
                // those options unset.
                if (number > 0)
                {
                    pairs.Add(name + "=" + number.ToString(CultureInfo.InvariantCulture));
                }
            }
            // Example: TaskId 1, TaskName "Review", AssigneeId 5, AssigneeName "Clerks", Days 2
            // gives "TaskId=1;TaskName=Review;AssigneeId=5;AssigneeName=Clerks;Days=2".
            return string.Join(";", pairs);
        }
    }
}
