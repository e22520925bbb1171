/*
 * Reports whether a contrast mode can be used on a DIB: PALETTE mode needs a palette, and every
 * other mode is accepted.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    internal sealed class MK
    {
        private MK()
        {
        }

        static public bool IsContrastModeSupported(ImGearDIB srcDIB, ImGearContrastModes lutAppliedMode)
        {
            if (ImGearContrastModes.PALETTE == lutAppliedMode)
            {
                return srcDIB.Palette != null;
            }
            return true;
        }
    }
}
