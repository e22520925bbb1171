/*
 * Resolves and checks a contrast mode against a DIB's palette, updating the mode in place and
 * returning whether it can be used.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    internal sealed class SK
    {
        private SK()
        {
        }

        /// <summary>
        /// General method: convert contrast mode from AUTO to PALETTE or PIXEL
        /// </summary>
        static public bool ResolveContrastMode(ImGearDIB semiResDIB, ref ImGearContrastModes eCoordType)
        {
            if (ImGearContrastModes.AUTO == eCoordType)
            {
                eCoordType = (semiResDIB.Palette != null ? ImGearContrastModes.PALETTE : ImGearContrastModes.PIXEL);
            }

            // PALETTE fails without a palette; PIXEL fails only when a palette is present and
            // EDB.E rejects it; any other mode passes.
            if (ImGearContrastModes.PALETTE == eCoordType)
            {
                if (null == semiResDIB.Palette)
                {
                    return false;
                }
            }
            else if (ImGearContrastModes.PIXEL == eCoordType)
            {
                if (null != semiResDIB.Palette)
                {
                    if (false == EDB.E(semiResDIB.Palette))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
