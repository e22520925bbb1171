/*
 * Expands <<Email:X>> and <<Attachment:X>> tokens in a template string with values from a Chilkat
 * email and, optionally, one of its attachments. Email tokens are substituted in a first regex
 * pass and attachment tokens in a second, each through its own match evaluator. Token names match
 * in any letter case. An unknown name throws, so one bad token fails the whole replacement.
 */
using System;
using System.Text.RegularExpressions;
using Chilkat;

namespace Pop3Connector.Pop3
{
	internal static class EmailPlaceholderReplacer
	{
		#region Constants

		private const string EMAIL_PLACEHOLDER_REGEX = @"<<Email:(?<arg>[A-Z]+)>>";
		private const string ATTACHMENT_PLACEHOLDER_REGEX = @"<<Attachment:(?<arg>[A-Z]+)>>";

		#endregion

		#region Internal Methods

		/// <summary>
		/// Null input is treated as empty. Without the attachment arguments, Name, Base and Ext
		/// yield empty text, Index yields "-1" and Number yields "0".
		/// </summary>
		internal static string Replace(string input_string, Email email, string email_uid, string attachment_filename = "", int attachment_index = -1)
		{
			return Regex.Replace(Regex.Replace(input_string ?? "", EMAIL_PLACEHOLDER_REGEX, match => EmailMatchEvaluator(email, email_uid, match), RegexOptions.IgnoreCase),
				ATTACHMENT_PLACEHOLDER_REGEX, match => AttachmentMatchEvaluator(email, attachment_filename, attachment_index, match), RegexOptions.IgnoreCase);
		}

		#endregion

		#region Private Methods

		private static string EmailMatchEvaluator(Email email, string email_uid, Match match)
		{
			if (match.Groups["arg"].Success)
			{
				var argument = match.Groups["arg"].Value ?? "";
				switch (argument.ToUpperInvariant())
				{
					case @"SUBJECT":
						return email.Subject;
					case @"TOADDRESS":
						// Only the first To recipient is used.
						return email.GetToAddr(0);
					case @"TONAME":
						return email.GetToName(0);
					case @"FROMADDRESS":
						return email.FromAddress;
					case @"FROMNAME":
						return email.FromName;
					case @"UID":
						return email_uid;
					default:
						throw new Exception("Email placeholder argument not supported: " + argument);
				}
			}
			throw new Exception("Email placeholder argument is missing");
		}

		private static string AttachmentMatchEvaluator(Email email, string attachment_filename, int attachment_index, Match match)
		{
			if (match.Groups["arg"].Success)
			{
				var argument = match.Groups["arg"].Value ?? "";
				switch (argument.ToUpperInvariant())
				{
					case @"NAME":
						return attachment_filename;
					case @"BASE":
						// Base drops only the last extension: "report.v2.pdf" gives "report.v2",
						// and a name with no dot is returned whole.
						if (false == string.IsNullOrEmpty(attachment_filename))
						{
							var dot_index = attachment_filename.LastIndexOf('.');
							if (-1 < dot_index)
							{
								return attachment_filename.Substring(0, dot_index);
							}
							return attachment_filename;
						}
						return "";
					case @"COUNT":
						return email.NumAttachments.ToString();
					// Ext keeps the dot, so "report.v2.pdf" gives ".pdf"; a name with no dot gives
					// empty text.
					case @"EXT":
						if (false == string.IsNullOrEmpty(attachment_filename))
						{
							var dot_index = attachment_filename.LastIndexOf('.');
							if (-1 < dot_index)
							{
								return attachment_filename.Substring(dot_index);
							}
						}
						return "";
					case @"INDEX":
						return attachment_index.ToString();
					case @"NUMBER":
						// Number is the one-based form of Index, so index 0 becomes "1".
						return (attachment_index + 1).ToString();
					default:
						throw new Exception("Attachment placeholder argument not supported: " + argument);
				}
			}
			throw new Exception("Attachment placeholder argument is missing");
		}
		#endregion
	}
}
