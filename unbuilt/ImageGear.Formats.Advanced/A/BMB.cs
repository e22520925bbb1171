/*
 * Overrides AAB's members with fixed arithmetic on a signed code, and FB accepts every input.
 */
namespace A
{
  internal class BMB : AAB
  {
    public BMB() { }

    public override bool FB(sbyte code, long position) => true;

    /// <summary>
    /// The XOR is done on the promoted int, so code 0 gives 128 + 1 + 256 = 385, and code -1 gives
    /// -129 + 1 + 256 = 128.
    /// </summary>
    public override int HB(sbyte code) => 256 + ((code ^ 128) + 1);

    public override void EB()
    {
    }

    public override int GB(sbyte code) => code + 1;
  }
}
