/*
 * Reads and writes the MOR module's faxed flag through BIE calls on WB.B, passing each status
 * result to HIE.B. A nonzero stored value reads as true, and true is written as -1.
 */
using A;

namespace ImageGear.Recognition
{
  public sealed class ImGearRecMORSettings : ImGearRecSettingsCollectionObjectBase
  {
    internal ImGearRecMORSettings(MAE wbe)
    {
      WB = wbe;
    }

    public bool IsFaxed
    {
      get
      {
        int faxed = 0;
        HIE.B(BIE.ND(WB.B, out faxed));
        return (faxed != 0 ? true : false);
      }

      set
      {
        HIE.B(BIE.MD(WB.B, (value ? -1 : 0)));
      }
    }
  }
}
