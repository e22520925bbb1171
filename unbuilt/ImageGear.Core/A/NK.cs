using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    internal sealed class NK
    {
        private NK()
        {
        }

        static public bool CheckIfImgLUTable(ImGearDIB semiResDIB)
        {
            // Only the color part of the value, masked by ColorMask, is compared, so other flag
            // bits do not matter.
            ImGearColorSpaceIDs rCS = semiResDIB.ColorSpace.Value & ImGearColorSpaceIDs.ColorMask;
            if (ImGearColorSpaceIDs.Gy == rCS)
            {
                return true;
            }
            else if (null != semiResDIB.Palette)
            {
                if (ImGearColorSpaceIDs.I == rCS)
                {
                    return EDB.E(semiResDIB.Palette);
                }
            }
            return false;
        }


        static public ImGearDIB ApplyImgLUTable(NBB semiResDIB, ImGearContrastModes eCoord, ImGearRectangle pRect)
        {
            if (ImGearContrastModes.AUTO == eCoord)
            {
                if (null != semiResDIB.Palette)
                {
                    // AUTO becomes PALETTE only with a palette and a rectangle that starts at or
                    // before the origin and is at least as wide and tall as the image; any smaller
                    // region falls through to Invert.
                    if (0 >= pRect.Left && 0 >= pRect.Top)
                    {
                        if (semiResDIB.Width <= pRect.Width)
                        {
                            if (semiResDIB.Height <= pRect.Height)
                            {
                                eCoord = ImGearContrastModes.PALETTE;
                            }
                        }
                    }
                }
            }
            if (ImGearContrastModes.PALETTE == eCoord)
            {
                // The palette path returns the input object itself, while every other mode returns
                // the new copy made by Invert.
                EDB.L(semiResDIB.Palette);
                return semiResDIB;
            }

            return Invert(semiResDIB, pRect);
        }

        static public void Invert(NBB srcDIB)
        {
            int[] rBuff = HDB.O(srcDIB.Width);

            for (int i = 0; i < srcDIB.Height; i++)
            {
                int[] lcRow = srcDIB.D[i];
                // Scanning starts at slot 1 because slot 0 holds the list length. A first position
                // above 0 gets a 0 put in front, while a leading 0 is skipped, so either way every
                // later position moves by one slot.
                int j = 1;
                int k = 1;
                if (lcRow[j] > 0)
                {
                    rBuff[k++] = 0;
                }
                else
                {
                    ++j;
                }

                // The copy stops at the first position not below Width, which relies on each row
                // ending with a value at or above Width.
                while (srcDIB.Width > lcRow[j])
                {
                    rBuff[k++] = lcRow[j++];
                }

                rBuff[k++] = srcDIB.Width;
                rBuff[k++] = srcDIB.Width;
                rBuff[k++] = srcDIB.Width;
                rBuff[0] = k;

                srcDIB.D[i] = HDB.P(rBuff);
            }
        }

        static public ImGearDIB Invert(NBB srcDIB, ImGearRectangle pThreshold)
        {
            // rCpy is created with srcDIB's size and color space, and only rows Top to Bottom of
            // the clipped rectangle are rebuilt below; srcDIB's rows are only read.
            NBB rCpy = new NBB(srcDIB.Width, srcDIB.Height, srcDIB.ColorSpace, true);
            ImGearDIB.N(rCpy, srcDIB);

            IX.A((ImGearDIB)srcDIB, ref pThreshold);
            IX.B(rCpy, srcDIB, pThreshold);

            int[] uniStr = HDB.M(srcDIB.Width);
            int[] rEngStr = HDB.O(srcDIB.Width);

            int lcThresR = pThreshold.Right + 1;

            for (int i = pThreshold.Top; i <= pThreshold.Bottom; i++)
            {
                int[] lRow = srcDIB.D[i];
                // Rows for which HDB.I returns true are replaced by the buffer from HDB.M before
                // scanning.
                if (HDB.I(lRow))
                {
                    lRow = uniStr;
                }
                int j = 1;
                int k = 1;
                // Positions left of Left are copied. Left itself is then inserted if absent or
                // dropped if present, and the same toggle is applied at Right + 1; e.g. positions
                // {5, 20} with Left 10 and Right 14 become {5, 10, 15, 20}.
                while (pThreshold.Left > lRow[j])
                {
                    rEngStr[k++] = lRow[j++];
                }
                if (pThreshold.Left < lRow[j])
                {
                    rEngStr[k++] = pThreshold.Left;
                }
                else
                {
                    ++j;
                }
                while (lcThresR > lRow[j])
                {
                    rEngStr[k++] = lRow[j++];
                }
                if (lcThresR < lRow[j])
                {
                    rEngStr[k++] = lcThresR;
                }
                else
                {
                    ++j;
                }
                while (srcDIB.Width > lRow[j])
                {
                    rEngStr[k++] = lRow[j++];
                }

                rEngStr[k++] = srcDIB.Width;
                rEngStr[k++] = srcDIB.Width;
                rEngStr[k++] = srcDIB.Width;
                rEngStr[0] = k;
                rCpy.D[i] = HDB.P(rEngStr);
            }

            return rCpy;
        }

    }
}
