/*
 * Pads a number with zeros to a given length via StringHelper.ToZeroedNumber, after checking that
 * both parameters parse.
 */
namespace NorraTo.StringFunctions
{
  public class LeadingZeros : Function
  {
    protected override string GetName()
    {
      return "LeadingZeros";
    }


    public override string GetFunctionDescription()
    {
      return "Returns a whole number padded with zeros to a specified length";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 2;
      Max = 2;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Number");
      Parameters.Add("Length");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Number = Parameters[0];
      string LengthText = Parameters[1];
      double NumberInt;
      // The number is parsed as a double, so values such as "3.5" pass this check too.
      if (double.TryParse(Number, out NumberInt))
      {
        int Length;
        if (int.TryParse(LengthText, out Length))
        {
          return StringHelper.ToZeroedNumber(NumberInt, Length);
        }
        else
        {
          // A Length that is not an integer, such as "2.5", is reported here.
          Errors.Add("Length parameter is not a valid whole number");
        }
      }
      else if (Number.Length > 0)
      {
        // Reached only for non-empty text; an empty Number skips both errors and returns "".
        Errors.Add("Number parameter is not a valid whole number");
      }
      return "";
    }

  }
}
