/*
 * Rearranges the channels of ImGear raster data and blends images. It splits a page into one gray
 * page per channel, joins channel references back into a page, inserts, removes, swaps or copies
 * single channels, and mixes one image into another either by fixed percentages or by alpha. Every
 * pixel loop walks rows from top to bottom, and each BI iterator receives the row index through F
 * before that row is touched. Values are read via A.R and written through A.L and A.S, and each
 * writing iterator gets G once its row is done. CorrectColorSpace runs before any new page or DIB
 * is built, so the color space matches the new channel count. AlphaMixer.Create picks one of four
 * blend formulas from the premultiplied flags of both color spaces.
 */
using System;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    internal sealed class LK
    {
        private LK()
        {
        }

        #region Сборка страницы из массива одноканальных страниц

        /// <summary>
        /// Builds a new page with one channel per reference, in array order, so channels[k] becomes
        /// channel k. Width and height come from channels[0], so the array needs at least one
        /// element and every referenced page must be at least that large; IsEqualChannelsParams can
        /// check this beforehand.
        /// </summary>
        static public ImGearRasterPage DecomposeChannelsToPage(ImGearColorSpace colorSpace, ImGearChannelRef[] channels)
        {
            // The color space is adjusted to the number of channels first, because the page below
            // is created with exactly channels.Length depths and its flags must agree with that
            // count.
            CorrectColorSpace(ref colorSpace, channels.Length);

            int width = channels[0].Content.DIB.Width;
            int height = channels[0].Content.DIB.Height;

            int[] rChannelDepths = new int[channels.Length];
            BI[] rChannelIters = new BI[channels.Length];
            for (int i = 0; i < channels.Length; i++)
            {
                // Each output channel keeps the depth of the channel it comes from, looked up by
                // that reference's Number, so mixed depths such as 8 and 16 pass through
                // unchanged.
                rChannelDepths[i] = channels[i].Content.DIB.ChannelDepths[channels[i].Number];
                rChannelIters[i] = BI.J(channels[i].Content.DIB, channels[i].Number);
            }

            ImGearRasterPage rPage = new ImGearRasterPage(width, height, colorSpace, rChannelDepths, true);
            BI oPixelsInPageIter = BI.I(rPage.DIB);

            for (int i = 0; i < height; i++)
            {
                // The page iterator and all channel iterators move to the same row i before any
                // column is handled, which keeps every channel aligned pixel for pixel.
                oPixelsInPageIter.F(i);

                for (int j = 0; j < channels.Length; j++)
                {
                    rChannelIters[j].F(i);
                }

                for (int j = 0; j < width; j++)
                {
                    for (int k = 0; k < channels.Length; k++)
                    {
                        // Each R call advances a channel iterator by one pixel; its first value is
                        // the single sample of that channel and lands in slot k of the output
                        // pixel.
                        oPixelsInPageIter.A.L[k] = rChannelIters[k].A.R()[0];
                    }

                    // S is called only after all slots of the pixel are filled, once per column.
                    oPixelsInPageIter.A.S();
                }

                oPixelsInPageIter.G();
            }

            return rPage;
        }

        #endregion Сборка страницы из массива одноканальных страниц

        #region Декомпозиция страницы в массив одноканальных страниц

        /// <summary>
        /// Splits a page into an array of new gray pages, one per source channel, each with the
        /// page's width and height and the depth of the channel it takes; the source page is only
        /// read.
        /// </summary>
        static public ImGearChannelRef[] DecomposeChannels(ImGearRasterPage page)
        {
            int width = page.DIB.Width;
            int height = page.DIB.Height;
            ImGearColorSpace colorGray = new ImGearColorSpace(ImGearColorSpaceIDs.Gy);

            int channelCount = page.DIB.ChannelCount;
            int[] channelDepths = page.DIB.ChannelDepths;

            ImGearChannelRef[] rResult = new ImGearChannelRef[channelCount];
            BI[] rChannelIters = new BI[channelCount];

            int[] oChannelsDepth = new int[1];
            for (int i = 0; i < channelCount; i++)
            {
                oChannelsDepth[0] = channelDepths[i];
                // Assigning Content straight to the array element bypasses the ImGearChannelRef
                // constructor and leaves Number at its default 0, which addresses the single
                // channel of the new gray page.
                rResult[i].Content = new ImGearRasterPage(width, height, colorGray, oChannelsDepth, true);
                rChannelIters[i] = BI.K(rResult[i].Content.DIB, rResult[i].Number);
            }


            BI oPageIter = BI.H(page.DIB);

            for (int i = 0; i < height; i++)
            {
                oPageIter.F(i);
                for (int j = 0; j < channelCount; j++)
                {
                    rChannelIters[j].F(i);
                }

                for (int j = 0; j < width; j++)
                {
                    // One R call per column reads the whole source pixel; its channel values are
                    // then taken from A.L by index and handed to the matching channel pages.
                    oPageIter.A.R();
                    for (int k = 0; k < channelCount; k++)
                    {
                        rChannelIters[k].A.L[0] = oPageIter.A.L[k];
                        rChannelIters[k].A.S();
                    }
                }

                // Only the channel writers get G at the end of the row; the source iterator is
                // only read here.
                for (int j = 0; j < channelCount; j++)
                {
                    rChannelIters[j].G();
                }
            }


            return rResult;
        }

        #endregion Декомпозиция страницы в массив одноканальных страниц

        #region Добавление канала к DIB

        /// <summary>
        /// Returns a new DIB holding every channel of semiResDIB plus addingChannel inserted at
        /// position iChannelNum, and the input is only read. iChannelNum may range from 0 to the
        /// source channel count, and the top value appends the channel at the end.
        /// </summary>
        static public ImGearDIB AddChannel(ImGearDIB semiResDIB, int iChannelNum, ImGearChannelRef addingChannel)
        {
            int srcChannelCount = semiResDIB.ChannelCount;
            int[] channelDepths = semiResDIB.ChannelDepths;
            int[] resultChannelDepths = new int[srcChannelCount + 1];
            // Depths below the insertion point keep their index and the rest shift up by one, e.g.
            // depths {8, 8, 8} with a 16-bit channel inserted at 1 give {8, 16, 8, 8}.
            for (int i = 0; i < iChannelNum; i++)
            {
                resultChannelDepths[i] = channelDepths[i];
            }
            for (int i = iChannelNum; i < srcChannelCount; i++)
            {
                resultChannelDepths[i + 1] = channelDepths[i];
            }
            resultChannelDepths[iChannelNum] = addingChannel.Content.DIB.ChannelDepths[addingChannel.Number];

            ImGearColorSpace colorSpace = semiResDIB.ColorSpace;

            CorrectColorSpace(ref colorSpace, resultChannelDepths.Length);

            int rWidth = semiResDIB.Width;
            int rHeight = semiResDIB.Height;

            ImGearDIB rDIB = ImGearDIB.M(rWidth, rHeight, colorSpace, resultChannelDepths, true);
            ImGearDIB.N(rDIB, semiResDIB);

            BI oSrcIter = BI.H(semiResDIB);
            BI oAddingChannelIter = BI.J(addingChannel.Content.DIB, addingChannel.Number);
            BI oDestPixelIter = BI.I(rDIB);

            for (int i = 0; i < rHeight; i++)
            {
                oDestPixelIter.F(i);
                oSrcIter.F(i);
                oAddingChannelIter.F(i);

                for (int j = 0; j < rWidth; j++)
                {
                    oSrcIter.A.R();
                    oAddingChannelIter.A.R();

                    // Pixel values follow the same mapping as the depths: indices below
                    // iChannelNum stay, the rest move up one, and the gap is filled from the added
                    // channel's single sample.
                    for (int k = 0; k < iChannelNum; k++)
                    {
                        oDestPixelIter.A.L[k] = oSrcIter.A.L[k];
                    }

                    for (int k = iChannelNum; k < srcChannelCount; k++)
                    {
                        oDestPixelIter.A.L[k + 1] = oSrcIter.A.L[k];
                    }

                    oDestPixelIter.A.L[iChannelNum] = oAddingChannelIter.A.L[0];

                    oDestPixelIter.A.S();
                }

                oDestPixelIter.G();
            }

            return rDIB;
        }

        #endregion Добавление канала к DIB

        #region Удаление канала из DIB

        /// <summary>
        /// Returns a new DIB with channel iChannelNum dropped and all later channels moved down
        /// one. iChannelNum must be a valid channel index of semiResDIB, and the source DIB is only
        /// read.
        /// </summary>
        static public ImGearDIB RemoveChannel(ImGearDIB semiResDIB, int iChannelNum)
        {
            // This holds the source channel count, not the result's, so the loops below run over
            // source indices; e.g. depths {8, 16, 8, 8} with channel 1 removed give {8, 8, 8}.
            int resultChannelCount = semiResDIB.ChannelCount;
            int[] channelDepths = semiResDIB.ChannelDepths;
            int[] resultChannelDepths = new int[semiResDIB.ChannelCount - 1];
            for (int i = 0; i < iChannelNum; i++)
            {
                resultChannelDepths[i] = channelDepths[i];
            }
            for (int i = iChannelNum + 1; i < resultChannelCount; i++)
            {
                resultChannelDepths[i - 1] = channelDepths[i];
            }

            ImGearColorSpace colorSpace = semiResDIB.ColorSpace;

            CorrectColorSpace(ref colorSpace, resultChannelDepths.Length);

            int rWidth = semiResDIB.Width;
            int rHeight = semiResDIB.Height;

            ImGearDIB rDIB = ImGearDIB.M(rWidth, rHeight, colorSpace, resultChannelDepths, true);
            ImGearDIB.N(rDIB, semiResDIB);

            BI oSrcIter = BI.H(semiResDIB);
            BI oDestPixelIter = BI.I(rDIB);

            for (int i = 0; i < rHeight; i++)
            {
                oDestPixelIter.F(i);
                oSrcIter.F(i);

                for (int j = 0; j < rWidth; j++)
                {
                    oSrcIter.A.R();

                    for (int k = 0; k < iChannelNum; k++)
                    {
                        oDestPixelIter.A.L[k] = oSrcIter.A.L[k];
                    }

                    // Source channels after the removed one are written one slot lower, so the
                    // removed channel's value is never copied.
                    for (int k = iChannelNum + 1; k < resultChannelCount; k++)
                    {
                        oDestPixelIter.A.L[k - 1] = oSrcIter.A.L[k];
                    }

                    oDestPixelIter.A.S();
                }

                oDestPixelIter.G();
            }

            return rDIB;
        }

        #endregion Удаление канала из DIB

        #region Копирование канала

        /// <summary>
        /// Copies one channel into a freshly created single-channel gray page with the same size
        /// and depth; the returned reference points at channel 0 of that page.
        /// </summary>
        static public ImGearChannelRef CopyChannel(ImGearChannelRef channel)
        {
            ImGearChannelRef rTemp = new ImGearChannelRef(new ImGearRasterPage(channel.Content.DIB.Width, channel.Content.DIB.Height, new ImGearColorSpace(ImGearColorSpaceIDs.Gy), new int[] { channel.Content.DIB.ChannelDepths[channel.Number] }, true));
            BI oSrcIter = BI.J(channel.Content.DIB, channel.Number);
            BI oDestIter = BI.I(rTemp.Content.DIB);
            for (int i = 0; i < channel.Content.DIB.Height; i++)
            {
                oSrcIter.F(i);
                oDestIter.F(i);
                for (int j = 0; j < channel.Content.DIB.Width; j++)
                {
                    oDestIter.A.S(oSrcIter.A.R());
                }

                oDestIter.G();
            }

            return rTemp;
        }

        #endregion Копирование канала

        #region Копирование канала в канал

        /// <summary>
        /// Overwrites channel semiResChannel.Number of its page in place with the values of
        /// oSrcChannel, and the destination is the first argument. Width and height come from the
        /// destination, so the source must be at least as large.
        /// </summary>
        public static void CopyChannelToChannel(ImGearChannelRef semiResChannel, ImGearChannelRef oSrcChannel)
        {
            BI oSrcIter = BI.J(oSrcChannel.Content.DIB, oSrcChannel.Number);
            BI oResultIter = BI.K(semiResChannel.Content.DIB, semiResChannel.Number);
            int width = semiResChannel.Content.DIB.Width;
            int height = semiResChannel.Content.DIB.Height;
            for (int i = 0; i < height; i++)
            {
                oSrcIter.F(i);
                oResultIter.F(i);
                for (int j = 0; j < width; j++)
                {
                    oResultIter.A.S(oSrcIter.A.R());
                }

                oResultIter.G();
            }
        }

        #endregion Копирование канала в канал

        #region Перенос каналов

        /// <summary>
        /// Exchanges two channels of semiResDIB in place, both their depths and their pixel values;
        /// equal indices return at once with nothing changed.
        /// </summary>
        static public void MoveChannel(ImGearDIB semiResDIB, int srcChannelNum, int destChannelNum)
        {
            if (srcChannelNum == destChannelNum)
            {
                return;
            }

            // The two depth entries are exchanged in the array returned by ChannelDepths before
            // the pixels are moved.
            int[] srcChannelDepths = semiResDIB.ChannelDepths;
            int temp = srcChannelDepths[destChannelNum];
            srcChannelDepths[destChannelNum] = srcChannelDepths[srcChannelNum];
            srcChannelDepths[srcChannelNum] = temp;

            // Each of the two channels gets a reader built with BI.J and a writer built with BI.K,
            // all four over the same DIB.
            BI oSrcSrcIter = BI.J(semiResDIB, srcChannelNum);
            BI oSrcDestIter = BI.K(semiResDIB, srcChannelNum);
            BI oDestSrcIter = BI.J(semiResDIB, destChannelNum);
            BI oDestDestIter = BI.K(semiResDIB, destChannelNum);
            int width = semiResDIB.Width;
            int height = semiResDIB.Height;


            for (int i = 0; i < height; i++)
            {
                oSrcSrcIter.F(i);
                oSrcDestIter.F(i);
                oDestSrcIter.F(i);
                oDestDestIter.F(i);
                for (int j = 0; j < width; j++)
                {
                    // Both channels are read before either is written, so each pixel's old values
                    // sit in the readers' A.L while the writers store them crosswise.
                    oSrcSrcIter.A.R();
                    oDestSrcIter.A.R();

                    oSrcDestIter.A.S(oDestSrcIter.A.L);
                    oDestDestIter.A.S(oSrcSrcIter.A.L);
                }

                oSrcDestIter.G();
                oDestDestIter.G();
            }
        }

        #endregion Перенос каналов

        #region Смешивание каналов

        /// <summary>
        /// Blends srcMixDIB into srcDIB in place over channels iSrcFirstChannel up to but not
        /// including iSrcLastChannel. Each result is dSrcCoorfic percent of the source plus
        /// dSrcMixCoorfic percent of the mix image; other channels, and pixels outside the region,
        /// are copied through unchanged.
        /// </summary>
        static public void MixChannels(ImGearDIB srcDIB, double dSrcCoorfic, ImGearDIB srcMixDIB, double dSrcMixCoorfic, ImGearRectangle rROI, int iSrcFirstChannel, int iSrcLastChannel)
        {
            // Both weights are clamped to the range 0 to 100 before use, e.g. 120 becomes 100 and
            // -5 becomes 0; their sum is not forced to 100.
            dSrcCoorfic = Math.Max(0d, Math.Min(100d, dSrcCoorfic));
            dSrcMixCoorfic = Math.Max(0d, Math.Min(100d, dSrcMixCoorfic));

            BI oSrcMixIter = BI.H(srcMixDIB);
            BI oSrcIter = BI.H(srcDIB);
            BI oDestIter = BI.I(srcDIB);

            IX.A(srcDIB, ref rROI);

            // The region keeps its left and top edges but is shortened to the mix image's size,
            // e.g. Left 10 and Width 50 with a 30-pixel-wide mix image give Right = 10 - 1 + 30 =
            // 39.
            rROI.Right = rROI.Left - 1 + Math.Min(rROI.Width, srcMixDIB.Width);
            rROI.Bottom = rROI.Top - 1 + Math.Min(rROI.Height, srcMixDIB.Height);

            for (int i = rROI.Top; i <= rROI.Bottom; i++)
            {
                // The mix image is read from its own row 0 and column 0 at the region's top-left
                // corner, so source row i pairs with mix row i - Top.
                oSrcMixIter.F(i - rROI.Top);
                oSrcIter.F(i);
                oDestIter.F(i);

                // Columns left of the region are copied so the destination iterator advances in
                // step with the source reader across the whole row.
                for (int j = 0; j < rROI.Left; j++)
                {
                    oDestIter.A.S(oSrcIter.A.R());
                }

                for (int j = rROI.Left; j <= rROI.Right; j++)
                {
                    oSrcIter.A.R();
                    oSrcMixIter.A.R();

                    for (int k = 0; k < iSrcFirstChannel; k++)
                    {
                        oDestIter.A.L[k] = oSrcIter.A.L[k];
                    }

                    for (int k = iSrcFirstChannel; k < iSrcLastChannel; k++)
                    {
                        // The weighted sum is divided by 100 and truncated, e.g. weights 70 and 30
                        // with source 200 and mix 100 give (14000 + 3000) / 100 = 170.
                        oDestIter.A.L[k] = (uint)((dSrcCoorfic * oSrcIter.A.L[k] + oSrcMixIter.A.L[k] * dSrcMixCoorfic) / 100d);
                    }

                    for (int k = iSrcLastChannel; k < oDestIter.A.L.Length; k++)
                    {
                        oDestIter.A.L[k] = oSrcIter.A.L[k];
                    }

                    oDestIter.A.S();
                }

                for (int j = rROI.Right + 1; j < srcDIB.Width; j++)
                {
                    oDestIter.A.S(oSrcIter.A.R());
                }

                oDestIter.G();
            }
        }

        /// <summary>
        /// Blends the color channels of srcMixDIB into srcDIB in place using the mix image's alpha,
        /// for region rows Top to Bottom. The mix image starts at row nSrcShiftVertical, which
        /// grows by one per row, and at column nSrcShiftHorizontal.
        /// </summary>
        static private void MixChannelsWithAlpha(ImGearDIB srcDIB, ImGearDIB srcMixDIB, int nSrcShiftHorizontal, int nSrcShiftVertical, ImGearRectangle roi)
        {
            BI oSrcIter = BI.H(srcDIB);
            BI oDestIter = BI.I(srcDIB);
            BI oSrcMixIter = BI.H(srcMixDIB);

            int AlphaIndex = srcMixDIB.ColorSpace.AlphaIndex;
            bool bIsPremult = srcMixDIB.ColorSpace.IsPremultiplied;
            // The maximum value comes from ICB.C indexed by the depth of the mix image's alpha
            // channel, and it is the divisor of the blend below.
            uint ushMaxVal = ICB.C[srcMixDIB.ChannelDepths[AlphaIndex]];

            for (int i = roi.Top; i <= roi.Bottom; i++)
            {
                oSrcIter.F(i);
                oDestIter.F(i);
                oSrcMixIter.F(nSrcShiftVertical);

                for (int j = 0; j < roi.Left; j++)
                {
                    oDestIter.A.S(oSrcIter.A.R());
                }

                for (int j = roi.Left, k = nSrcShiftHorizontal; j <= roi.Right; j++, k++)
                {
                    // R is given the mix column k explicitly, so the mix image is read at an
                    // offset rather than from its row start.
                    oSrcMixIter.A.R(k);

                    oSrcIter.A.R();
                    // A premultiplied mix image contributes its color at full weight, otherwise
                    // the color is scaled by its own alpha; the source always gets weight maximum
                    // minus mix alpha.
                    uint dMultAlpha = bIsPremult ? ushMaxVal : oSrcMixIter.A.L[AlphaIndex];
                    uint nAddAlpha = ushMaxVal - oSrcMixIter.A.L[AlphaIndex];

                    for (int l = 0; l < AlphaIndex; l++)
                    {
                        // Products are computed in ulong so 32-bit channel values cannot overflow
                        // before the division, e.g. with maximum 255, straight alpha 51, mix 200
                        // and source 100 the result is (51 * 200 + 100 * 204) / 255 = 30600 / 255
                        // = 120.
                        oDestIter.A.L[l] = (uint)((((ulong)dMultAlpha) * ((ulong)oSrcMixIter.A.L[l]) + ((ulong)oSrcIter.A.L[l]) * ((ulong)nAddAlpha)) / ushMaxVal);
                    }

                    oDestIter.A.S();
                }

                for (int j = roi.Right + 1; j < srcDIB.Width; j++)
                {
                    oDestIter.A.S(oSrcIter.A.R());
                }

                oDestIter.G();

                ++nSrcShiftVertical;
            }
        }

        /// <summary>
        /// Blends srcMixDIB into srcDIB in place, with the mix image placed at
        /// (nSrcShiftHorizontal, nSrcShiftVertical) in srcDIB coordinates and the work limited to
        /// the overlap of that placement with roi.
        /// </summary>
        static public void MixChannels(ImGearDIB srcDIB, ImGearDIB srcMixDIB, int nSrcShiftHorizontal, int nSrcShiftVertical, ImGearRectangle roi)
        {
            IX.A(srcDIB, ref roi);

            int rShiftHorizontal;

            // If the mix image starts left of the region, reading begins inside it at column
            // roi.Left - shift; otherwise the region starts at the shift and reading starts at
            // column 0. For example, Left 10 with shift 4 reads from mix column 6, while shift 15
            // moves Left to 15.
            if (nSrcShiftHorizontal < roi.Left)
            {
                rShiftHorizontal = roi.Left - nSrcShiftHorizontal;
            }
            else
            {
                rShiftHorizontal = 0;
                roi.Left = nSrcShiftHorizontal;
            }

            int rShiftVertical;

            if (nSrcShiftVertical < roi.Top)
            {
                rShiftVertical = roi.Top - nSrcShiftVertical;
            }
            else
            {
                rShiftVertical = 0;
                roi.Top = nSrcShiftVertical;
            }

            // Right and Bottom are clipped to the last column and row the placed mix image covers,
            // e.g. shift 4 with a 20-pixel-wide mix image caps Right at 23.
            if (roi.Right >= nSrcShiftHorizontal + srcMixDIB.Width)
            {
                roi.Right = nSrcShiftHorizontal + srcMixDIB.Width - 1;
            }

            if (roi.Bottom >= nSrcShiftVertical + srcMixDIB.Height)
            {
                roi.Bottom = nSrcShiftVertical + srcMixDIB.Height - 1;
            }

            // When srcDIB has no alpha, the mix image's alpha alone drives the blend; otherwise an
            // AlphaMixer chosen from both color spaces computes color and alpha together.
            if (false == srcDIB.ColorSpace.ContainsAlpha)
            {
                MixChannelsWithAlpha(srcDIB, srcMixDIB, rShiftHorizontal, rShiftVertical, roi);
            }

            else
            {
                BI oSrcIter = BI.H(srcDIB);
                BI oDestIter = BI.I(srcDIB);
                BI oSrcMixIter = BI.H(srcMixDIB);

                // The mixer's range comes from ICB.C indexed by the depth of srcDIB's channel 0,
                // so alpha is normalised with that depth.
                AlphaMixer rPixConvertor = AlphaMixer.Create(srcDIB.ColorSpace, srcMixDIB.ColorSpace, ICB.C[srcDIB.ChannelDepths[0]]);

                for (int i = roi.Top; i <= roi.Bottom; i++)
                {
                    oSrcIter.F(i);
                    oDestIter.F(i);
                    oSrcMixIter.F(rShiftVertical);

                    int rJ = rShiftHorizontal;
                    for (int j = 0; j < roi.Left; j++)
                    {
                        oDestIter.A.S(oSrcIter.A.R());
                    }

                    for (int j = roi.Left; j <= roi.Right; j++)
                    {
                        // Mix writes straight into the destination's A.L, using the next source
                        // pixel and the mix pixel at column rJ, which steps along with j.
                        rPixConvertor.Mix(oDestIter.A.L, oSrcIter.A.R(), oSrcMixIter.A.R(rJ));

                        oDestIter.A.S();

                        ++rJ;
                    }

                    for (int j = roi.Right + 1; j < srcDIB.Width; j++)
                    {
                        oDestIter.A.S(oSrcIter.A.R());
                    }

                    oDestIter.G();
                    ++rShiftVertical;
                }
            }
        }
        #endregion Смешивание каналов

        /// <summary>
        /// Adjusts a color space in place to a channel count. With alpha present and no more
        /// channels than color channels, the Plnr and Opc bits are cleared, and with fewer channels
        /// than color channels the whole value becomes NONE. Finally Ex is set or cleared depending
        /// on whether GetExtraChannelCount reports extra channels for that count.
        /// </summary>
        static private void CorrectColorSpace(ref ImGearColorSpace isNew, int channelCount)
        {
            if (isNew.ContainsAlpha && (channelCount <= isNew.ColorChannelCount))
            {
                isNew.Value &= ~ImGearColorSpaceIDs.Plnr;
                isNew.Value &= ~ImGearColorSpaceIDs.Opc;
            }

            // The Ex step still runs after a reset to NONE, so its extra-channel count is taken
            // from the reset value.
            if (channelCount < isNew.ColorChannelCount)
            {
                isNew.Value = ImGearColorSpaceIDs.NONE;
            }

            if (0 < isNew.GetExtraChannelCount(channelCount))
            {
                isNew.Value |= ImGearColorSpaceIDs.Ex;
            }
            else
            {
                isNew.Value = isNew.Value & ~ImGearColorSpaceIDs.Ex;
            }
        }

        #region Операции над массивами каналов или каналами


        /// <summary>
        /// Returns false for a null or empty array, and otherwise true only when every referenced
        /// page has the first one's width and height; depths and channel numbers are not compared.
        /// </summary>
        static public bool IsEqualChannelsParams(ImGearChannelRef[] channels)
        {
            if (channels == null || channels.Length == 0)
            {
                return false;
            }
            int width = channels[0].Content.DIB.Width;
            int height = channels[0].Content.DIB.Height;

            foreach (ImGearChannelRef channel in channels)
            {
                if (channel.Content.DIB.Width != width || channel.Content.DIB.Height != height)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same size test for two references; unlike the array form it has no null handling.
        /// </summary>
        static public bool IsEqualChannelsParams(ImGearChannelRef firstChannel, ImGearChannelRef secondChannel)
        {
            return ((firstChannel.Content.DIB.Width == secondChannel.Content.DIB.Width) && (firstChannel.Content.DIB.Height == secondChannel.Content.DIB.Height));
        }

        #endregion Операции над массивами каналов или каналами

        #region Курьезы обобщенной программной религии

        /// <summary>
        /// Base of the four blend formulas. m_nAlphaIndex marks the alpha slot and every lower
        /// index is a color channel to blend; m_dRange is the maximum channel value, used to turn
        /// alpha into a fraction from 0 to 1.
        /// </summary>
        abstract public class AlphaMixer
        {
            protected int m_nAlphaIndex;
            protected double m_dRange;
            abstract public void Mix(uint[] rDest, uint[] rSrc, uint[] rSrcMix);

            protected AlphaMixer(int nAlphaIndex, uint ushMaxVal)
            {
                this.m_nAlphaIndex = nAlphaIndex;
                m_dRange = ushMaxVal;
            }

            /// <summary>
            /// Chooses the formula from the premultiplied flags of the source and mix color spaces,
            /// in that order; the alpha index comes from the source color space only.
            /// </summary>
            static public AlphaMixer Create(ImGearColorSpace ifSrcCS, ImGearColorSpace ifSrcMixCS, uint ushMaxVal)
            {
                if (ifSrcCS.IsPremultiplied)
                {
                    if (ifSrcMixCS.IsPremultiplied)
                    {
                        return new PremultipliedPremultipliedMixer(ifSrcCS.AlphaIndex, ushMaxVal);
                    }

                    return new PremultipliedStraightMixer(ifSrcCS.AlphaIndex, ushMaxVal);
                }

                if (ifSrcMixCS.IsPremultiplied)
                {
                    return new StraightPremultipliedMixer(ifSrcCS.AlphaIndex, ushMaxVal);
                }

                return new StraightStraightMixer(ifSrcCS.AlphaIndex, ushMaxVal);
            }
        }

        public class StraightStraightMixer : AlphaMixer
        {
            public StraightStraightMixer(int nAlphaIndex, uint ushMaxVal)
                : base(nAlphaIndex, ushMaxVal)
            {
            }

            /// <summary>
            /// With source alpha a and mix alpha m as fractions, output alpha is a + m - a*m, and
            /// color is mix*m + src*a*(1-m) divided by that alpha. For example, a = 1, m = 0.5,
            /// source 100 and mix 200 give alpha 1 and color 100 + 50 = 150.
            /// </summary>
            override public void Mix(uint[] rDest, uint[] rSrc, uint[] rSrcMix)
            {
                double dAlpha = rSrc[m_nAlphaIndex] / m_dRange;
                double dMaskAlpha = rSrcMix[m_nAlphaIndex] / m_dRange;
                for (int i = 0; i < m_nAlphaIndex; i++)
                {
                    rDest[i] = (uint)((rSrcMix[i] * dMaskAlpha + rSrc[i] * dAlpha * (1 - dMaskAlpha)) / (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
                }
                // Output alpha is scaled back by the range and truncated, e.g. a = m = 0.5 with
                // range 255 gives 255 * 0.75 = 191.25, stored as 191.
                rDest[m_nAlphaIndex] = (uint)(m_dRange * (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
            }
        }

        public class StraightPremultipliedMixer : AlphaMixer
        {
            public StraightPremultipliedMixer(int nAlphaIndex, uint ushMaxVal)
                : base(nAlphaIndex, ushMaxVal)
            {
            }

            /// <summary>
            /// This works like the straight pair, except that the mix color enters without being
            /// multiplied by m, because the mix image is premultiplied.
            /// </summary>
            override public void Mix(uint[] rDest, uint[] rSrc, uint[] rSrcMix)
            {
                double dAlpha = rSrc[m_nAlphaIndex] / m_dRange;
                double dMaskAlpha = rSrcMix[m_nAlphaIndex] / m_dRange;

                for (int i = 0; i < m_nAlphaIndex; i++)
                {
                    rDest[i] = (uint)((rSrcMix[i] + rSrc[i] * dAlpha * (1 - dMaskAlpha)) / (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
                }

                rDest[m_nAlphaIndex] = (uint)(m_dRange * (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
            }
        }

        public class PremultipliedStraightMixer : AlphaMixer
        {
            public PremultipliedStraightMixer(int nAlphaIndex, uint ushMaxVal)
                : base(nAlphaIndex, ushMaxVal)
            {
            }

            /// <summary>
            /// There is no division here: color is mix*m + src*(1-m), e.g. m = 0.25, mix 200 and
            /// source 100 give 50 + 75 = 125. Alpha uses the same union formula as the other
            /// mixers.
            /// </summary>
            override public void Mix(uint[] rDest, uint[] rSrc, uint[] rSrcMix)
            {

                double dAlpha = rSrc[m_nAlphaIndex] / m_dRange;
                double dMaskAlpha = rSrcMix[m_nAlphaIndex] / m_dRange;

                for (int i = 0; i < m_nAlphaIndex; i++)
                {
                    rDest[i] = (uint)(rSrcMix[i] * dMaskAlpha + rSrc[i] * (1 - dMaskAlpha));
                }

                rDest[m_nAlphaIndex] = (uint)(m_dRange * (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
            }
        }

        public class PremultipliedPremultipliedMixer : AlphaMixer
        {
            public PremultipliedPremultipliedMixer(int nAlphaIndex, uint ushMaxVal)
                : base(nAlphaIndex, ushMaxVal)
            {
            }

            /// <summary>
            /// Color is mix + src*(1-m), e.g. m = 0.4, mix 100 and source 150 give 100 + 90 = 190.
            /// </summary>
            override public void Mix(uint[] rDest, uint[] rSrc, uint[] rSrcMix)
            {
                double dAlpha = rSrc[m_nAlphaIndex] / m_dRange;
                double dMaskAlpha = rSrcMix[m_nAlphaIndex] / m_dRange;
                for (int i = 0; i < m_nAlphaIndex; i++)
                {
                    rDest[i] = (uint)(rSrcMix[i] + rSrc[i] * (1 - dMaskAlpha));
                }
                rDest[m_nAlphaIndex] = (uint)(m_dRange * (dAlpha + dMaskAlpha - dAlpha * dMaskAlpha));
            }
        }
        #endregion Курьезы обобщенной программной религии

    }
}
