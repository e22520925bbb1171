/*
 * Collects the error messages from a deserialise pass; it succeeds only when no message was added,
 * and CombineWith appends another result's messages and returns this so calls can chain.
 */
using System.Collections.Generic;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	public class DeserialiseResult
	{
		public bool Succeeded => ErrorMessages.Count == 0;
		public bool Failed => !Succeeded;

		public List<string> ErrorMessages { get; } = new List<string>();

		public DeserialiseResult CombineWith(DeserialiseResult result)
		{
			if (result.Failed)
			{
				ErrorMessages.AddRange(result.ErrorMessages);
			}
			return this;
		}
	}
}
