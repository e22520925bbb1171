namespace NorraTo.StringFunctions
{
	/// <summary>
	/// Extract a part of a string, starting from the end
	/// First parameter is the string itself
	/// Second parameter is the starting index, counted from the end
	/// Thord parameter is the lenght from the start index (optional)
	/// </summary>
	public class EndPart : Function
	{
		protected override string GetName()
		{
			return "EndPart";
		}

		public override string GetFunctionDescription()
		{
			return "Returns a part of the supplied text, from the end";
		}
		public override void ValidateParameterCount(out int Min, out int Max)
		{
			Min = 2; Max = 3;
		}
		public override void GetHelperParameterDescriptions(StringList Parameters)
		{
			Parameters.Add("Text"); Parameters.Add("Start"); Parameters.Add("[Length]");
		}

		public override string Evaluate(StringList Parameters, StringList Errors)
		{
			string StringIn = Parameters[0];
			int Start;
			if(!ValidateIntParameter(Parameters, 1, Errors, out Start))
			{
				return null;
			}
			
			if(Start >= 1)
			{
				Start = Start - 1; // from 1-based to 0-based
				int Length = StringIn.Length;
				if(Parameters.Count >= 3 && !ValidateIntParameter(Parameters, 2, Errors, out Length))
				{
					return null;
				}

				// FullStart counts back from the end. For "Hello" with Start 2 it is 5 - 1 - 1 = 3,
				// giving "lo".
				int FullStart = StringIn.Length - 1 - Start;
				
				// When Start reaches past the beginning, the part before index 0 is taken off
				// Length. For "Hello" with Start 7 and Length 3, FullStart is -2, so only "H" is
				// returned.
				if (FullStart < 0)
				{
					Length += FullStart; // reduce Length by the overflow
					FullStart = 0; // force to start at the start
					
				}
				
				int maxIndex = StringIn.Length - 1;
				
				// A start at or beyond the last index, or a length of zero or less, gives an empty
				// string.
				if(FullStart <= maxIndex && Length > 0)
				{
				// The length is clamped to what remains after FullStart, so Substring never runs
				// past the end.
				return StringIn.Substring(FullStart, MathHelper.Limit(Length, 0, StringIn.Length - FullStart));

				}
				else
				{
					return "";
				}
			}
			else
			{
				Errors.Add("Start must be at least 1");
				return "";
			}
		}
	}
}
