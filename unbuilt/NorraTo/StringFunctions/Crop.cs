namespace NorraTo.StringFunctions
{
	/// <summary>
	/// Crop the string to make sure it fits in a given length
	/// First parameter is the string itself
	/// Second parameter is the maximum lenght
	/// Thord parameter is optional suffix in case of crop
	/// </summary>
	public class Crop : Function
	{
		protected override string GetName()
		{
			return "Crop";
		}

		public override string GetFunctionDescription()
		{
			return "Returns the value limited to a specified length, with optional suffix when cropped";
		}
		public override void ValidateParameterCount(out int Min, out int Max)
		{
			Min = 2; Max = 3;
		}
		public override void GetHelperParameterDescriptions(StringList Parameters)
		{
			Parameters.Add("Text"); Parameters.Add("Length"); Parameters.Add("[Suffix]");
		}
		public override string Evaluate(StringList Parameters, StringList Errors)
		{
			string StringIn = Parameters[0];
			int LengthOut;
			// When the length argument fails validation the result is an empty string, not null as
			// EndPart returns for the same case.
			if(ValidateIntParameter(Parameters, 1, Errors, out LengthOut))
			{
				// With no third argument the suffix stays empty, so a cropped value gets nothing
				// appended.
				string SuffixOut = "";
				if(Parameters.Count >= 3)
				{
					SuffixOut = Parameters[2];
				}
				return StringHelper.LimitLength(StringIn, LengthOut, SuffixOut);
			}
			else
			{
				return "";
			}
		}
	}
}
