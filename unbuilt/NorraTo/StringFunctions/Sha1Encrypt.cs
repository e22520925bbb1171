/*
 * Hashes text with SHA-1 over its UTF-8 bytes and returns the digest as a hex string.
 */
using System.Text;
using System.Security.Cryptography;


namespace NorraTo.StringFunctions
{
  class Sha1Encrypt : Function
  {
    protected override string GetName()
    {
      return "Sha1 Encrypt";
    }


    public override string GetFunctionDescription()
    {
      return "Returns the value converted / encrypted to a sha1 hash";
    }


    public override void ValidateParameterCount(out int Min, out int Max)
    {
      Min = 1;
      Max = 1;
    }


    public override void GetHelperParameterDescriptions(StringList Parameters)
    {
      Parameters.Add("Text");
    }


    public override string  Evaluate(StringList Parameters, StringList Errors)
    {
      string Text = Parameters[0];      
      // UTF-8 fixes the byte form of the text, so non-ASCII text hashes the same regardless of the
      // system's default encoding.
      byte[] clearBytes =  System.Text.Encoding.UTF8.GetBytes(Text);
      SHA1 hashObject = SHA1.Create();
      // SHA-1 yields 20 bytes, so the result is 40 characters even for empty input.
      byte[] hashBytes = hashObject.ComputeHash(clearBytes);
      string StringHash = HexStringFromBytes(hashBytes);

      return StringHash;        
    }

    private string HexStringFromBytes(byte[] bytes)
    {
      StringBuilder sb = new StringBuilder();
      foreach (byte b in bytes)
      {
        // "x2" gives two lowercase hex digits per byte, so byte 10 becomes "0a" and the digits
        // stay aligned.
        string hex = b.ToString("x2");
        sb.Append(hex);
      }
      return sb.ToString();
    }


  }
}
