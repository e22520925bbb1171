/*
 * Runs neighbourhood filters over the pixel rows of an image inside a region: binary and gray
 * morphology, kernel convolution with sharpen presets, box averaging, a median, and a separable
 * filter that either smooths or applies an unsharp mask; the remaining entry points hand their
 * work to helper classes. Each filter builds an XV context from the image, a kernel object and a
 * channel range, calls HH once, then for every row in the region calls KH before anything reads
 * kernel rows from Context.S. Per-depth accessor and filter subclasses hide whether samples are
 * bytes, shorts or ints, so the row loops do their arithmetic in int and narrow only on write.
 * Each routine returns the image object it was given (or a helper's result), with writes going
 * through the context's target buffers.
 */
using System;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    /// <summary>
    /// Groups static filter entry points with the nested row filters and accessors they use; the
    /// constructor holds no state, so all work goes through the static methods.
    /// </summary>
    internal class EX
    {
        public EX()
        {
        }

        /// <summary>
        /// Maps a convolution result into 0..maxValue according to mode; half is maxValue shifted
        /// right one bit, e.g. 127 for maxValue 255.
        /// </summary>
        private static int ClampResult(ImGearConvolutionResults mode, int maxValue, int value)
        {
            int half = maxValue >> 1;
            switch (mode)
            {
                // RAW saturates: with maxValue 255, -5 becomes 0 and 300 becomes 255.
                case ImGearConvolutionResults.RAW:
                    if (value < 0)
                    {
                        return 0;
                    }
                    if (value > maxValue)
                    {
                        return maxValue;
                    }
                    return value;
                // ABS folds negatives to their magnitude before saturating, so -5 becomes 5 and
                // -300 becomes 255.
                case ImGearConvolutionResults.ABS:
                    if (value < 0)
                    {
                        value = -value;
                    }
                    if (value > maxValue)
                    {
                        value = maxValue;
                    }
                    return value;
                // SIGNED stores negatives in wrapped form above half: with maxValue 255, -5
                // becomes 256 - 5 = 251, and anything at or below -127 is pinned to 256 - 127 =
                // 129; positives saturate at maxValue.
                case ImGearConvolutionResults.SIGNED:
                    if (value <= -half)
                    {
                        return maxValue + 1 - half;
                    }
                    if (value < 0)
                    {
                        return maxValue + 1 + value;
                    }
                    if (value > maxValue)
                    {
                        return maxValue;
                    }
                    return value;
                // CENTERED shifts the result so zero lands at half: with maxValue 255, 0 becomes
                // 127, -200 is limited to -127 and gives 0, and 200 is set to 128 and gives 255.
                case ImGearConvolutionResults.CENTERED:
                    if (value < (-half))
                    {
                        value = -half;
                    }
                    else if (value > half)
                    {
                        value = half + 1;
                    }
                    return value + half;
            }
            // Reached only for a mode outside the four cases above.
            return 0;
        }

        /// <summary>
        /// Applies the kernel as an erosion: images of type NBB go through the binary AND filter,
        /// all others are cast to OBB and go through the gray minimum filter. The kernel is wrapped
        /// in a VV with scale 1, and the context covers channels from 0 for the colour space's
        /// channel count. Each row is reset, accumulated over the nonzero kernel cells, then
        /// written before the next row is fetched.
        /// </summary>
        public static ImGearDIB B(ImGearDIB image, int[,] kernel, IImGearRectangle region)
        {
            NBB binaryImage;
            VV binaryPointSpread;
            XV binaryContext;
            EX.BinaryErodeRowFilter binaryFilter;
            // The type test picks the path; an image that is neither NBB nor OBB reaches the OBB
            // cast below and throws InvalidCastException.
            if (image is NBB)
            {
                binaryImage = (NBB)image;
                binaryPointSpread = new VV(kernel, 1d, image);
                binaryContext = new XV(binaryImage, binaryPointSpread, 0, image.ColorSpace.ColorChannelCount, region);
                binaryFilter = new EX.BinaryErodeRowFilter(binaryContext, image);
                // ProcessRow and the filters read Context.S, so HH runs once before the loop and
                // KH(row) runs before ProcessRow on each row; keep that order when changing the
                // loop.
                binaryContext.HH();
                // Rows B through B + D - 1 of the context are processed in order; if D is zero the
                // loop body never runs and the image comes back as it was.
                for (int row = binaryContext.B; row < binaryContext.B + binaryContext.D; row++)
                {
                    binaryContext.KH(row);
                    binaryFilter.ProcessRow(row);
                    binaryFilter.WriteRow(row);
                }
                return binaryImage;
            }
            // Non-binary path: the image must be an OBB to build the context, and the gray filter
            // clamps each result to the sample width when writing.
            OBB grayImage = (OBB)image;
            VV grayPointSpread = new VV(kernel, 1d, image);
            XV grayContext = new XV(grayImage, grayPointSpread, 0, image.ColorSpace.ColorChannelCount, region);
            EX.GrayErodeRowFilter grayFilter = new EX.GrayErodeRowFilter(grayContext, image);
            grayContext.HH();
            for (int row = grayContext.B; row < grayContext.B + grayContext.D; row++)
            {
                grayContext.KH(row);
                grayFilter.ProcessRow(row);
                grayFilter.WriteRow(row);
            }
            return grayImage;
        }

        /// <summary>
        /// Mirror of B with dilation: binary images take the OR filter and other images the maximum
        /// filter. Setup, call order and return value match B line for line, so a change to one
        /// routine usually needs the same change in the other.
        /// </summary>
        public static ImGearDIB C(ImGearDIB image, int[,] kernel, IImGearRectangle region)
        {
            NBB binaryImage;
            VV binaryPointSpread;
            XV binaryContext;
            EX.BinaryDilateRowFilter binaryFilter;
            if (image is NBB)
            {
                binaryImage = (NBB)image;
                binaryPointSpread = new VV(kernel, 1d, image);
                binaryContext = new XV(binaryImage, binaryPointSpread, 0, image.ColorSpace.ColorChannelCount, region);
                binaryFilter = new EX.BinaryDilateRowFilter(binaryContext, image);
                binaryContext.HH();
                for (int row = binaryContext.B; row < binaryContext.B + binaryContext.D; row++)
                {
                    binaryContext.KH(row);
                    binaryFilter.ProcessRow(row);
                    binaryFilter.WriteRow(row);
                }
                return binaryImage;
            }
            OBB grayImage = (OBB)image;
            VV grayPointSpread = new VV(kernel, 1d, image);
            XV grayContext = new XV(grayImage, grayPointSpread, 0, image.ColorSpace.ColorChannelCount, region);
            EX.GrayDilateRowFilter grayFilter = new EX.GrayDilateRowFilter(grayContext, image);
            grayContext.HH();
            for (int row = grayContext.B; row < grayContext.B + grayContext.D; row++)
            {
                grayContext.KH(row);
                grayFilter.ProcessRow(row);
                grayFilter.WriteRow(row);
            }
            return grayImage;
        }

        /// <summary>
        /// General convolution. For each region row and each selected channel it fills sums, one
        /// entry per column, with the weighted kernel total gathered by a depth-specific accessor,
        /// scales it by pointSpread.C, optionally adds the sample already in the target, clamps
        /// with ClampResult against context.L[channel], and writes back through the accessor. The
        /// image must be castable to OBB.
        /// </summary>
        public static ImGearDIB D(ImGearDIB image, int[,] kernel, double scale, ImGearConvolutionResults resultMode, bool addSource, int firstChannel, int channelCount, IImGearRectangle region)
        {
            OBB target = (OBB)image;
            VV pointSpread = new VV(kernel, scale, image);
            XV context = new XV(target, pointSpread, firstChannel, channelCount, region);
            YV accessor = null;
            // CMYK images pick an accessor by bit depth alone, so the signed flag plays no part
            // for them.
            if (target.ColorSpace.Value == ImGearColorSpaceIDs.CMYK)
            {
                switch (target.BitsPerChannel)
                {
                    case 8:
                        accessor = new BW(context);
                        break;
                    case 16:
                        accessor = new CW(context);
                        break;
                    case 32:
                        accessor = new DW(context);
                        break;
                }
            }
            else
            {
                // For other colour spaces the depth is multiplied by -1 when the image is signed,
                // so signed 16-bit gives -16 and selects EW, while unsigned 16-bit gives 16 and
                // selects GW.
                int sign = 1;
                if (image.Signed)
                {
                    sign = -1;
                }
                switch (target.BitsPerChannel * sign)
                {
                    case 8:
                        accessor = new AW(context);
                        break;
                    case 16:
                        accessor = new GW(context);
                        break;
                    case 32:
                        accessor = new HW(context);
                        break;
                    default:
                        // Negative depths are matched in this nested switch inside the default
                        // case; a depth in neither list leaves accessor null.
                        switch (target.BitsPerChannel * sign)
                        {
                            case -32:
                                accessor = new FW(context);
                                break;
                            case -16:
                                accessor = new EW(context);
                                break;
                            case -8:
                                accessor = new ZV(context);
                                break;
                        }
                        break;
                }
            }
            // stride is the per-row step into the target, used only to find the first output index
            // of each row.
            int stride = target.X();
            context.HH();
            // sums is sized by context.G and indexed by column; it is reused for every row and
            // channel after being cleared.
            int[] sums = new int[context.G];
            int lastRow = context.B + context.D - 1;
            for (int row = context.B; row <= lastRow; row++)
            {
                context.KH(row);
                // Channels J through K inclusive are filtered; other samples of each pixel are not
                // written by this loop.
                for (int channel = context.J; channel <= context.K; channel++)
                {
                    // The accessor adds into sums, so clearing per channel stops totals from the
                    // previous channel or row being carried into this one.
                    System.Array.Clear(sums, 0, sums.Length);
                    // maxValue comes from context.L for this channel and is the upper bound passed
                    // to ClampResult.
                    int maxValue = context.L[channel];
                    // For each kernel row the accessor is pointed at that row with D(kernelRow),
                    // then every nonzero weight adds its contribution across the row; zero weights
                    // are skipped entirely.
                    for (int kernelRow = 0; kernelRow < pointSpread.B; kernelRow++)
                    {
                        accessor.D(kernelRow);
                        int offset = channel;
                        for (int kernelColumn = 0; kernelColumn < pointSpread.A; kernelColumn++)
                        {
                            int weight = pointSpread.F[kernelRow, kernelColumn];
                            if (weight != 0)
                            {
                                int sourceIndex = offset + context.A * context.I;
                                accessor.E(sourceIndex, weight, sums);
                            }
                            offset += context.I;
                        }
                    }
                    int targetIndex = row * stride + channel + context.A * context.I;
                    int lastColumn = context.A + context.C - 1;
                    int column = context.A;
                    while (column <= lastColumn)
                    {
                        // The kernel total is scaled by pointSpread.C and truncated toward zero by
                        // the int cast, e.g. -9 at scale 0.125 gives -1.
                        int result = (int)(sums[column] * pointSpread.C);
                        // With addSource the scaled response is added to the sample already at the
                        // target; G relies on this, and because its kernels sum to zero a flat
                        // area adds nothing and keeps its value.
                        if (addSource)
                        {
                            result += accessor.F(targetIndex);
                        }
                        accessor.G(targetIndex, ClampResult(resultMode, maxValue, result));
                        column++;
                        targetIndex += context.I;
                    }
                }
            }
            return target;
        }

        /// <summary>
        /// 3x3 kernel whose weights sum to zero (four corners 1, four edges -2, centre 4), so a
        /// uniform area gives a zero response.
        /// </summary>
        private static int[,] CreateSharpenKernel3x3()
        {
            int[,] kernel = new int[3, 3];
            kernel[0, 0] = 1;
            kernel[0, 1] = -2;
            kernel[0, 2] = 1;
            kernel[1, 0] = -2;
            kernel[1, 1] = 4;
            kernel[1, 2] = -2;
            kernel[2, 0] = 1;
            kernel[2, 1] = -2;
            kernel[2, 2] = 1;
            return kernel;
        }

        /// <summary>
        /// 5x5 kernel whose sixteen border weights of -1 balance the inner weights 2, 2, 2, 2 and
        /// 8, so its total is also zero.
        /// </summary>
        private static int[,] CreateSharpenKernel5x5()
        {
            int[,] kernel = new int[5, 5];
            kernel[0, 0] = -1;
            kernel[0, 1] = -1;
            kernel[0, 2] = -1;
            kernel[0, 3] = -1;
            kernel[0, 4] = -1;
            kernel[1, 0] = -1;
            kernel[1, 1] = 0;
            kernel[1, 2] = 2;
            kernel[1, 3] = 0;
            kernel[1, 4] = -1;
            kernel[2, 0] = -1;
            kernel[2, 1] = 2;
            kernel[2, 2] = 8;
            kernel[2, 3] = 2;
            kernel[2, 4] = -1;
            kernel[3, 0] = -1;
            kernel[3, 1] = 0;
            kernel[3, 2] = 2;
            kernel[3, 3] = 0;
            kernel[3, 4] = -1;
            kernel[4, 0] = -1;
            kernel[4, 1] = -1;
            kernel[4, 2] = -1;
            kernel[4, 3] = -1;
            kernel[4, 4] = -1;
            return kernel;
        }

        /// <summary>
        /// Picks a sharpen strength by level: levels 1 to 4 use the 3x3 kernel at scale 0.125,
        /// 0.25, 0.5 or 0.75, levels 5 to 7 the 5x5 kernel at 0.0625, 0.125 or 0.25. Every level
        /// runs D in RAW mode with addSource, so each result is the source plus the scaled response
        /// clamped to 0..maxValue; e.g. a response of 16 at level 1 adds 2. Any other level returns
        /// null without touching the image.
        /// </summary>
        public static ImGearDIB G(ImGearDIB image, int level, int firstChannel, int channelCount, IImGearRectangle region)
        {
            int[,] kernel;
            switch (level)
            {
                case 1:
                    kernel = CreateSharpenKernel3x3();
                    return D(image, kernel, 0.125, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 2:
                    kernel = CreateSharpenKernel3x3();
                    return D(image, kernel, 0.25, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 3:
                    kernel = CreateSharpenKernel3x3();
                    return D(image, kernel, 0.5, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 4:
                    kernel = CreateSharpenKernel3x3();
                    return D(image, kernel, 0.75, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 5:
                    kernel = CreateSharpenKernel5x5();
                    return D(image, kernel, 0.0625, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 6:
                    kernel = CreateSharpenKernel5x5();
                    return D(image, kernel, 0.125, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                case 7:
                    kernel = CreateSharpenKernel5x5();
                    return D(image, kernel, 0.25, ImGearConvolutionResults.RAW, true, firstChannel, channelCount, region);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Box average. The level picks an odd square window of 1, 3, 5, 7 or 9, with any level
        /// outside 0..4 (including negatives) using 9, and area is the cell count used as divisor.
        /// Column sums over the kernel rows are built once per channel, then a running horizontal
        /// sum slides along the row so each further output costs one add and one subtract.
        /// </summary>
        public static ImGearDIB H(ImGearDIB image, int level, int firstChannel, int channelCount, IImGearRectangle region)
        {
            int area = 1;
            int size = 1;
            switch (level)
            {
                case 0:
                    area = 1;
                    size = 1;
                    break;
                case 1:
                    area = 9;
                    size = 3;
                    break;
                case 2:
                    area = 25;
                    size = 5;
                    break;
                case 3:
                    area = 49;
                    size = 7;
                    break;
                case 4:
                    area = 81;
                    size = 9;
                    break;
                default:
                    area = 81;
                    size = 9;
                    break;
            }
            OBB target = (OBB)image;
            int width = target.Width;
            int height = target.Height;
            // A window larger than the image is replaced by the odd number width / 2 * 2 + 1, e.g.
            // size 7 on a 4-wide image gives 5; the height is handled the same way.
            int kernelWidth = (size <= width) ? size : (width / 2 * 2 + 1);
            int kernelHeight = (size <= height) ? size : (height / 2 * 2 + 1);
            TV pointSpread = new TV(kernelWidth, kernelHeight, area);
            XV context = new XV(target, pointSpread, firstChannel, channelCount, region);
            EX.BoxSumAccessor accessor = null;
            // Accessor choice follows D: CMYK by depth alone, otherwise depth times -1 for signed
            // images selects the signed variants.
            switch (target.ColorSpace.Value)
            {
                case ImGearColorSpaceIDs.CMYK:
                    switch (target.BitsPerChannel)
                    {
                        case 8:
                            accessor = new EX.BoxSumCmykByteAccessor(context);
                            break;
                        case 16:
                            accessor = new EX.BoxSumCmykUShortAccessor(context);
                            break;
                        case 32:
                            accessor = new EX.BoxSumCmykIntAccessor(context);
                            break;
                    }
                    break;
                default:
                    switch (target.BitsPerChannel * ((image.Signed) ? (-1) : 1))
                    {
                        case 8:
                            accessor = new EX.BoxSumByteAccessor(context);
                            break;
                        case 16:
                            accessor = new EX.BoxSumUShortAccessor(context);
                            break;
                        case 32:
                            accessor = new EX.BoxSumIntAccessor(context);
                            break;
                        default:
                            switch (target.BitsPerChannel * ((image.Signed) ? (-1) : 1))
                            {
                                case -32:
                                    accessor = new EX.BoxSumSignedIntAccessor(context);
                                    break;
                                case -16:
                                    accessor = new EX.BoxSumShortAccessor(context);
                                    break;
                                case -8:
                                    accessor = new EX.BoxSumSByteAccessor(context);
                                    break;
                            }
                            break;
                    }
                    break;
            }
            int lastColumn = context.A + context.C - 1;
            int lastRow = context.B + context.D - 1;
            // kernelOffset is the distance from a window's left column to its right column, e.g. 2
            // for a 3-wide window.
            int kernelOffset = pointSpread.A - 1;
            context.HH();
            for (int row = context.B; row <= lastRow; row++)
            {
                context.KH(row);
                // LoadRows runs after KH(row) so the accessor takes its row references from
                // Context.S for this row before SumColumns reads them.
                accessor.LoadRows();
                for (int channel = context.J; channel <= context.K; channel++)
                {
                    int sum = 0;
                    accessor.SumColumns(channel);
                    int targetIndex = row * context.T + channel + context.A * context.I;
                    // The first window covers ColumnSums[A] through ColumnSums[A + width - 1]; its
                    // total is divided by area with integer division, so 9 cells totalling 100
                    // give 11.
                    for (int kernelColumn = 0; kernelColumn < pointSpread.A; kernelColumn++)
                    {
                        sum += accessor.ColumnSums[kernelColumn + context.A];
                    }
                    accessor.SetSample(targetIndex, sum / area);
                    for (int column = context.A + 1; column <= lastColumn; column++)
                    {
                        // Sliding one column right adds the column entering the window and drops
                        // the one leaving it; with width 3 at column A + 1 this adds ColumnSums[A
                        // + 3] and subtracts ColumnSums[A].
                        sum += accessor.ColumnSums[column + kernelOffset] - accessor.ColumnSums[column - 1];
                        accessor.SetSample(targetIndex += context.I, sum / area);
                    }
                }
            }
            return target;
        }

        /// <summary>
        /// Selection sort that stops after position length / 2, which is enough to put the median
        /// at index length / 2: each pass finds the smallest remaining value and swaps it into
        /// place. For {5, 1, 4, 2, 3}, passes 0 to 2 leave 1, 2, 3 at the front, so index 2 holds
        /// 3. An empty array still runs pass 0 and throws on values[0].
        /// </summary>
        private static void PartialSort(int[] values)
        {
            int length = values.Length;
            {
                int smallest;
                int middle = length >> 1;
                int smallestIndex, index;
                for (int position = 0; position <= middle; position++)
                {
                    smallest = values[position];
                    smallestIndex = position;
                    for (index = position + 1; index < length; index++)
                    {
                        if (values[index] < smallest)
                        {
                            smallest = values[index];
                            smallestIndex = index;
                        }
                    }
                    values[smallestIndex] = values[position];
                    values[position] = smallest;
                }
            }
        }

        /// <summary>
        /// Median filter. The window is kernelWidth by kernelHeight, each clamped to the image size
        /// the same way as in H; for every region pixel and channel it copies the window's samples
        /// into values, partially sorts them and writes values[middle]. Accessors exist only for
        /// 8-bit CMYK and for 8, 16 or 32-bit other images.
        /// </summary>
        public static ImGearDIB J(ImGearDIB image, int kernelWidth, int kernelHeight, int firstChannel, int channelCount, IImGearRectangle region)
        {
            OBB target = (OBB)image;
            int width = (kernelWidth <= target.Width) ? kernelWidth : (target.Width / 2 * 2 + 1);
            int height = (kernelHeight <= target.Height) ? kernelHeight : (target.Height / 2 * 2 + 1);
            TV pointSpread = new TV(width, height, 1.0);
            XV context = new XV(target, pointSpread, firstChannel, channelCount, region);
            EX.MedianAccessor accessor = null;
            if (target.ColorSpace.Value == ImGearColorSpaceIDs.CMYK)
            {
                switch (target.BitsPerChannel)
                {
                    case 8:
                        accessor = new EX.MedianCmykByteAccessor(context);
                        break;
                }
            }
            else
            {
                switch (target.BitsPerChannel)
                {
                    case 8:
                        accessor = new EX.MedianByteAccessor(context);
                        break;
                    case 16:
                        accessor = new EX.MedianShortAccessor(context);
                        break;
                    case 32:
                        accessor = new EX.MedianIntAccessor(context);
                        break;
                }
            }
            int lastRow = context.B + context.D - 1;
            context.HH();
            // values holds one entry per window cell; for a 3x3 window windowSize is 9 and middle
            // is 4, the fifth smallest.
            int windowSize = width * height;
            int middle = windowSize >> 1;
            int[] values = new int[windowSize];
            for (int row = context.B; row <= lastRow; row++)
            {
                context.KH(row);
                accessor.LoadRows();
                for (int channel = context.J; channel <= context.K; channel++)
                {
                    // sourceIndex is the sample offset of the window's left column within each
                    // kernel row; targetIndex adds row * T to reach the same column in the output
                    // row.
                    int sourceIndex = context.A * context.I + channel;
                    int targetIndex = row * context.T + sourceIndex;
                    for (int column = 0; column < context.C; column++)
                    {
                        // count starts at -1 so the pre-increment in the store fills values from
                        // index 0.
                        int count = -1;
                        for (int kernelRow = 0; kernelRow < pointSpread.B; kernelRow++)
                        {
                            int index = sourceIndex;
                            for (int end = sourceIndex + pointSpread.A * context.I; index < end; index += context.I)
                            {
                                values[count += 1] = accessor.GetSample(kernelRow, index);
                            }
                        }
                        // Sorting is in place, so values is reordered and then overwritten by the
                        // next pixel's samples.
                        PartialSort(values);
                        accessor.SetSample(targetIndex, values[middle]);
                        sourceIndex += context.I;
                        targetIndex += context.I;
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// Separable filter driven by a UV kernel: a vertical pass weights each kernel row by
        /// E[kernelRow] into sums, a horizontal pass weights sums by D[kernelColumn], and the total
        /// is divided by C squared. The mode then decides whether that value is written directly
        /// (SV.A) or used as an unsharp-mask difference (SV.B, SV.C). Only an 8-bit accessor is
        /// created, so samples are read and written as bytes.
        /// </summary>
        internal static ImGearDIB K(ImGearDIB image, UV pointSpread, SV mode, int amount, int threshold, int firstChannel, int channelCount, IImGearRectangle region)
        {
            OBB target = (OBB)image;
            XV context = new XV(target, pointSpread, firstChannel, channelCount, region);
            EX.UnsharpAccessor accessor = new EX.UnsharpByteAccessor(context);
            int lastColumn = context.A + context.C - 1;
            int lastRow = context.B + context.D - 1;
            // Both passes carry the kernel's C factor, so the combined divisor is C * C; e.g. C =
            // 16 gives 256.
            double divisor = pointSpread.C * pointSpread.C;
            context.HH();
            // sums has room for the region plus 2 * (R.A / 2) extra columns, e.g. 4 more for a
            // 5-wide kernel, because AccumulateRow fills that many columns past the region so the
            // horizontal pass can read sums[column + kernelColumn] at the last column.
            int[] sums = new int[context.G + 2 * (context.R.A / 2)];
            for (int row = context.B; row <= lastRow; row++)
            {
                context.KH(row);
                for (int channel = context.J; channel <= context.K; channel++)
                {
                    int maxValue = context.L[channel];
                    // Cleared per channel because AccumulateRow adds into the existing totals.
                    System.Array.Clear(sums, 0, sums.Length);
                    for (int kernelRow = 0; kernelRow < pointSpread.B; kernelRow++)
                    {
                        int weight = pointSpread.E[kernelRow];
                        if (weight != 0)
                        {
                            accessor.AccumulateRow(sums, kernelRow, channel, weight);
                        }
                    }
                    int targetIndex = row * context.T + channel + context.A * context.I;
                    // column starts one before A because the while condition pre-increments it.
                    int column = context.A - 1;
                    while (++column <= lastColumn)
                    {
                        int value = 0;
                        for (int kernelColumn = 0; kernelColumn < pointSpread.A; kernelColumn++)
                        {
                            value += sums[column + kernelColumn] * pointSpread.D[kernelColumn];
                        }
                        // Division is done in double, then truncated toward zero, so -2.5 becomes
                        // -2.
                        value = (int)((double)value / divisor);
                        bool write = true;
                        // original is read from the target before any write to this sample, so the
                        // unsharp modes compare against the current value.
                        int original = accessor.GetSample(targetIndex);
                        switch (mode)
                        {
                            // SV.A keeps the filtered value; a negative result still ends as 0 at
                            // the clamp below, and a result above maxValue is replaced by maxValue
                            // narrowed to a byte.
                            case SV.A:
                                if (value < 0)
                                {
                                    original = 0;
                                }
                                else if (value > maxValue)
                                {
                                    value = (int)unchecked((byte)maxValue);
                                }
                                break;
                            // SV.B scales the difference between original and filtered value by
                            // amount percent and applies only the part beyond threshold, in its
                            // own direction. Example: original 100, filtered 90, amount 150,
                            // threshold 5 gives difference 15 and writes 100 + 15 - 5 = 110; a
                            // difference strictly between -5 and 5 leaves the sample untouched.
                            case SV.B:
                                value = (original - value) * amount / 100;
                                if (value >= threshold)
                                {
                                    value = original + value - threshold;
                                }
                                else if (value <= -threshold)
                                {
                                    value = original + value + threshold;
                                }
                                else
                                {
                                    write = false;
                                }
                                break;
                            // SV.C matches SV.B for positive differences, but a difference at or
                            // below -threshold is subtracted, so -15 with threshold 5 gives
                            // original + 15 - 5 and raises the sample as well.
                            case SV.C:
                                value = (original - value) * amount / 100;
                                if (value >= threshold)
                                {
                                    value = original + value - threshold;
                                }
                                else if (value <= -threshold)
                                {
                                    value = original - value - threshold;
                                }
                                else
                                {
                                    write = false;
                                }
                                break;
                        }
                        // The final clamp keeps every written value in 0..maxValue; samples
                        // skipped by the threshold keep their old value.
                        if (write)
                        {
                            if (value > maxValue)
                            {
                                accessor.SetSample(targetIndex, maxValue);
                            }
                            else if (value < 0)
                            {
                                accessor.SetSample(targetIndex, 0);
                            }
                            else
                            {
                                accessor.SetSample(targetIndex, value);
                            }
                        }
                        targetIndex += context.I;
                    }
                }
            }
            return target;
        }

        /// <summary>
        /// Builds a WV from radius and runs K in SV.B mode with the caller's amount, read as a
        /// percentage, and threshold.
        /// </summary>
        public static ImGearDIB L(ImGearDIB image, double radius, int amount, int threshold, int firstChannel, int channelCount, IImGearRectangle region)
        {
            WV blur = new WV(radius);
            return K(image, blur, SV.B, amount, threshold, firstChannel, channelCount, region);
        }

        /// <summary>
        /// Builds a WV from radius and runs K in SV.A mode, so the filtered value replaces each
        /// sample in the region.
        /// </summary>
        public static ImGearDIB M(ImGearDIB image, double radius, int firstChannel, int channelCount, IImGearRectangle region)
        {
            WV blur = new WV(radius);
            return K(image, blur, SV.A, 1, 0, firstChannel, channelCount, region);
        }

        /// <summary>
        /// Hands image, amount and region to HX.C and returns whatever it returns.
        /// </summary>
        internal static ImGearDIB N(ImGearDIB image, int amount, int firstChannel, int channelCount, IImGearRectangle region)
        {
            return HX.C(image, amount, region);
        }

        /// <summary>
        /// Dispatches on the edge detection method to one of three DV routines with fixed arguments
        /// and returns the image it was given; a method outside the three cases leaves the image
        /// unchanged here.
        /// </summary>
        internal static ImGearDIB O(ImGearDIB image, ImGearEdgeDetectionMethods method, int firstChannel, int channelCount, IImGearRectangle region)
        {
            switch (method)
            {
                case ImGearEdgeDetectionMethods.MAXGRADIENT:
                    {
                        DV.A(image, 0.45f, 3, 4, 5, region);
                        break;
                    }
                case ImGearEdgeDetectionMethods.ZEROXC_DERIV2ND:
                    {
                        DV.B(image, 0.45f, 3, 4, 10, region);
                        break;
                    }
                case ImGearEdgeDetectionMethods.DIFF_RECURSIVE:
                    {
                        DV.C(image, 0.3f, 0.3f, 12, 15, 10, 5, region);
                        break;
                    }
            }
            return image;
        }

        /// <summary>
        /// Forwards the two sizes, two factors and region to RV.A and returns its result.
        /// </summary>
        internal static ImGearDIB P(ImGearDIB image, int firstSize, int secondSize, double firstFactor, double secondFactor, int firstChannel, int channelCount, IImGearRectangle region)
        {
            return RV.A(image, firstSize, secondSize, firstFactor, secondFactor, region);
        }

        /// <summary>
        /// Forwards both values and the region to YX.A and returns its result.
        /// </summary>
        internal static ImGearDIB Q(ImGearDIB image, double firstValue, double secondValue, int firstChannel, int channelCount, IImGearRectangle region)
        {
            return YX.A(image, firstValue, secondValue, region);
        }

        /// <summary>
        /// Forwards the flag and region to YX.B and returns its result.
        /// </summary>
        internal static ImGearDIB R(ImGearDIB image, bool option, int firstChannel, int channelCount, IImGearRectangle region)
        {
            return YX.B(image, option, region);
        }

        /// <summary>
        /// The three results come straight from the out parameters of YX.C for this image and
        /// region.
        /// </summary>
        internal static void S(ImGearDIB image, out double firstResult, out double secondResult, out double thirdResult, int firstChannel, int channelCount, IImGearRectangle region)
        {
            YX.C(image, out firstResult, out secondResult, out thirdResult, region);
        }

        /// <summary>
        /// IX.C turns the image and region into the bounds every branch uses. The LAPLACIAN,
        /// directional and LOG cases build a kernel object and pass its F and C to D in RAW mode
        /// without addSource, so each sample becomes its kernel response clamped to 0..maxValue;
        /// PREWITT, ROBERTS and SOBEL go to QV.A. The image is returned as given.
        /// </summary>
        internal static ImGearDIB T(ImGearDIB image, ImGearEdgeMapMethods method, int firstChannel, int channelCount, IImGearRectangle region)
        {
            ImGearRectangle bounds = IX.C(image, region);
            switch (method)
            {
                case ImGearEdgeMapMethods.LAPLACIAN:
                    {
                        FV laplacian = new FV(5, 5, 1d, image);
                        D(image, laplacian.F, laplacian.C, ImGearConvolutionResults.RAW, false, firstChannel, channelCount, bounds);
                        break;
                    }
                case ImGearEdgeMapMethods.PREWITT:
                case ImGearEdgeMapMethods.ROBERTS:
                case ImGearEdgeMapMethods.SOBEL:
                    {
                        QV.A(image, method, firstChannel, channelCount, bounds);
                        break;
                    }
                case ImGearEdgeMapMethods.HORIZONTAL:
                case ImGearEdgeMapMethods.VERTICAL:
                case ImGearEdgeMapMethods.DIAG_POS_45:
                case ImGearEdgeMapMethods.DIAG_NEG_45:
                    {
                        // The GV kernel takes method as an argument, so the four directional cases
                        // share one branch.
                        GV directional = new GV(3, 3, image, method);
                        D(image, directional.F, directional.C, ImGearConvolutionResults.RAW, false, firstChannel, channelCount, bounds);
                        break;
                    }
                case ImGearEdgeMapMethods.LOG:
                    {
                        HV laplacianOfGaussian = new HV(5, 5, 1d, image);
                        D(image, laplacianOfGaussian.F, laplacianOfGaussian.C, ImGearConvolutionResults.RAW, false, firstChannel, channelCount, bounds);
                        break;
                    }
            }
            return image;
        }

        /// <summary>
        /// Base for the per-row morphology filters: the constructor stores the context, derives
        /// BytesPerSample from the bit depth and calls Allocate, and ProcessRow resets the row
        /// buffer then calls Accumulate once per nonzero kernel cell. Subclasses supply the buffer,
        /// the combining rule and the write.
        /// </summary>
        internal class MorphologyRowFilter
        {
            protected XV Context;
            protected int BytesPerSample;
            public int SampleStride;
            public int RowOffset;

            public MorphologyRowFilter(XV context, ImGearDIB image)
            {
                Context = context;
                // Rounds bits up to whole bytes: 1 and 8 bits give 1, 16 gives 2, 32 gives 4.
                BytesPerSample = (image.BitsPerChannel + 7) / 8;
                SampleStride = BytesPerSample;
                RowOffset = 0;
                // Allocate is a virtual call made from the base constructor, so an override runs
                // before the subclass constructor body and must not depend on anything that body
                // sets.
                Allocate();
            }

            public void ProcessRow(int row)
            {
                int kernelRow, kernelColumn;
                // The cast assumes the context's kernel R is a VV, as B and C construct it.
                VV pointSpread = (VV)Context.R;
                Reset();
                for (kernelRow = 0; kernelRow < pointSpread.B; kernelRow++)
                {
                    int offset = Context.A * Context.I;
                    kernelColumn = 0;
                    while (kernelColumn < pointSpread.A)
                    {
                        int weight = pointSpread.F[kernelRow, kernelColumn];
                        // Zero weights are skipped, so cells of 0 never influence the row result.
                        if (weight != 0)
                        {
                            Accumulate(kernelRow, offset, weight);
                        }
                        kernelColumn++;
                        offset += Context.I;
                    }
                }
            }

            /// <summary>
            /// The base hooks do nothing, so a plain MorphologyRowFilter produces no output.
            /// </summary>
            public virtual void Allocate()
            {
            }

            public virtual void Accumulate(int kernelRow, int offset, int weight)
            {
            }

            public virtual void WriteRow(int row)
            {
            }

            public virtual void Reset()
            {
            }
        }

        /// <summary>
        /// Binary dilation: the row buffer starts at 0, and a column becomes 1 if any nonzero
        /// kernel cell sees a nonzero source sample.
        /// </summary>
        internal class BinaryDilateRowFilter : EX.MorphologyRowFilter
        {
            private byte[] rowValues;

            public BinaryDilateRowFilter(XV context, ImGearDIB image) : base(context, image)
            {
            }

            public override void Allocate()
            {
                // One byte per sample slot of the G-wide row, indexed by column in Accumulate.
                rowValues = new byte[Context.G * Context.I];
            }

            public override void Accumulate(int kernelRow, int offset, int weight)
            {
                int column = Context.A;
                int end = column + Context.C;
                // step and index are multiplied by SampleStride, which equals BytesPerSample,
                // because the source row is read as a byte array.
                int step = Context.I * SampleStride;
                int index = offset * SampleStride;
                byte[] source = (byte[])Context.S[kernelRow];
                if (weight != 0)
                {
                    while (column < end)
                    {
                        // Logical OR across kernel cells; the stored result is 0 or 1, not the
                        // source value.
                        rowValues[column] = (byte)((rowValues[column] != 0 || source[index] != 0) ? 1 : 0);
                        index += step;
                        column++;
                    }
                }
            }

            public override void WriteRow(int row)
            {
                RowOffset = row * Context.T;
                ImGearPixelArray pixels = new ImGearPixelArray(Context.G, Context.I, 1, rowValues);
                Context.W.UpdateRowFrom(Context.A, row, pixels);
            }

            /// <summary>
            /// Reset to 0, the identity for OR.
            /// </summary>
            public override void Reset()
            {
                for (int index = 0; index < rowValues.Length; index++)
                {
                    rowValues[index] = 0;
                }
            }
        }

        /// <summary>
        /// Binary erosion: every column starts at 1 and stays 1 only if each nonzero kernel cell
        /// sees a nonzero source sample.
        /// </summary>
        internal class BinaryErodeRowFilter : EX.MorphologyRowFilter
        {
            private byte[] rowValues;

            public BinaryErodeRowFilter(XV context, ImGearDIB image) : base(context, image)
            {
            }

            public override void Allocate()
            {
                rowValues = new byte[Context.G * Context.I];
            }

            public override void Accumulate(int kernelRow, int offset, int weight)
            {
                int column = Context.A;
                int end = column + Context.C;
                int step = Context.I * SampleStride;
                int index = offset * SampleStride;
                byte[] source = (byte[])Context.S[kernelRow];
                if (weight != 0)
                {
                    while (column < end)
                    {
                        // Logical AND across kernel cells.
                        rowValues[column] = (byte)((rowValues[column] != 0 && source[index] != 0) ? 1 : 0);
                        index += step;
                        column++;
                    }
                }
                else
                {
                    // With weight 0 every region column is forced to 0.
                    while (column < end)
                    {
                        rowValues[column] = 0;
                        index += step;
                        column++;
                    }
                }
            }

            public override void WriteRow(int row)
            {
                RowOffset = row * Context.T;
                ImGearPixelArray pixels = new ImGearPixelArray(Context.G, Context.I, 1, rowValues);
                Context.W.UpdateRowFrom(Context.A, row, pixels);
            }

            public override void Reset()
            {
                // Reset to 1, the identity for AND.
                for (int index = 0; index < rowValues.Length; index++)
                {
                    rowValues[index] = 1;
                }
            }
        }

        /// <summary>
        /// Gray dilation: each column keeps the maximum of source sample plus weight over the
        /// nonzero kernel cells, and WriteRow clamps it to the sample range and writes it into
        /// every sample of the pixel.
        /// </summary>
        internal class GrayDilateRowFilter : EX.MorphologyRowFilter
        {
            private int[] maxima;

            public GrayDilateRowFilter(XV context, ImGearDIB image) : base(context, image)
            {
            }

            public override void Allocate()
            {
                maxima = new int[Context.G * Context.I];
            }

            public override void Accumulate(int kernelRow, int offset, int weight)
            {
                // Accumulate only forwards, which leaves AccumulateMax callable on its own.
                AccumulateMax(kernelRow, offset, weight);
            }

            public void AccumulateMax(int kernelRow, int offset, int weight)
            {
                int column = Context.A;
                int end = column + Context.C;
                int step = Context.I;
                int index = offset;
                int value;
                switch (BytesPerSample)
                {
                    case 1:
                    {
                        byte[] source = (byte[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            value = source[index] + weight;
                            if (maxima[column] < value)
                            {
                                maxima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                    case 2:
                    {
                        short[] source = (short[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            // 16-bit samples are widened as unsigned, so a stored -1 reads as
                            // 65535 before the weight is added.
                            value = (ushort)source[index] + weight;
                            if (maxima[column] < value)
                            {
                                maxima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                    case 4:
                    {
                        int[] source = (int[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            value = source[index] + weight;
                            if (maxima[column] < value)
                            {
                                maxima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                }
            }

            public override void WriteRow(int row)
            {
                RowOffset = row * Context.T;
                int targetIndex = RowOffset;
                int column;
                int sample;
                int samplesPerPixel = Context.I;
                switch (BytesPerSample)
                {
                    case 1:
                    {
                        byte[] target = (byte[])Context.U;
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            byte clamped = (byte)((maxima[column] < 0) ? 0 : ((maxima[column] > 255) ? 255 : maxima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = clamped;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        return;
                    }
                    case 2:
                    {
                        short[] target = (short[])Context.U;
                        // Context.P selects the signed range -32768..32767; otherwise values are
                        // clamped to 0..65535 and stored in a short, so 65535 keeps the bit
                        // pattern of -1.
                        if (Context.P)
                        {
                            column = Context.A;
                            while (column < Context.A + Context.C)
                            {
                                short signedValue = (short)((maxima[column] < -32768) ? -32768 : ((maxima[column] > 32767) ? 32767 : maxima[column]));
                                for (sample = 0; sample < samplesPerPixel; sample++)
                                {
                                    target[targetIndex + sample] = signedValue;
                                }
                                column++;
                                targetIndex += Context.I;
                            }
                            break;
                        }
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            short unsignedValue = (short)((maxima[column] < 0) ? 0 : ((maxima[column] > 65535) ? 65535 : maxima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = unsignedValue;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        break;
                    }
                    case 4:
                    {
                        int[] target = (int[])Context.U;
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            // The long bounds equal the int range, so every int passes through
                            // unchanged.
                            int clamped = (int)((maxima[column] < -2147483648L) ? -2147483648L : ((maxima[column] > 2147483647L) ? 2147483647L : maxima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = clamped;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        break;
                    }
                }
            }

            public override void Reset()
            {
                for (int index = 0; index < maxima.Length; index++)
                {
                    // Starts at int.MinValue + 1; AccumulateMax replaces it with any larger value.
                    maxima[index] = -2147483647;
                }
            }
        }

        /// <summary>
        /// Gray erosion: each column keeps the minimum of source sample minus weight over the
        /// nonzero kernel cells; writing and clamping match GrayDilateRowFilter.
        /// </summary>
        internal class GrayErodeRowFilter : EX.MorphologyRowFilter
        {
            private int[] minima;

            public GrayErodeRowFilter(XV context, ImGearDIB image) : base(context, image)
            {
            }

            public override void Allocate()
            {
                minima = new int[Context.G * Context.I];
            }

            public override void Accumulate(int kernelRow, int offset, int weight)
            {
                AccumulateMin(kernelRow, offset, weight);
            }

            public void AccumulateMin(int kernelRow, int offset, int weight)
            {
                int column = Context.A;
                int end = column + Context.C;
                int step = Context.I;
                int index = offset;
                int value;
                switch (BytesPerSample)
                {
                    case 1:
                    {
                        byte[] source = (byte[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            // Subtracting the weight mirrors the addition in dilation, e.g. a
                            // sample of 50 under weight 10 contributes 40.
                            value = source[index] - weight;
                            if (minima[column] > value)
                            {
                                minima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                    case 2:
                    {
                        short[] source = (short[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            // As in dilation, shorts are read as unsigned 0..65535.
                            value = (ushort)source[index] - weight;
                            if (minima[column] > value)
                            {
                                minima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                    case 4:
                    {
                        int[] source = (int[])Context.S[kernelRow];
                        for (; column < end; column++)
                        {
                            value = source[index] - weight;
                            if (minima[column] > value)
                            {
                                minima[column] = value;
                            }
                            index += step;
                        }
                        return;
                    }
                }
            }

            public override void WriteRow(int row)
            {
                RowOffset = row * Context.T;
                int targetIndex = RowOffset;
                int column;
                int sample;
                int samplesPerPixel = Context.I;
                switch (BytesPerSample)
                {
                    case 1:
                    {
                        byte[] target = (byte[])Context.U;
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            byte clamped = (byte)((minima[column] < 0) ? 0 : ((minima[column] > 255) ? 255 : minima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = clamped;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        return;
                    }
                    case 2:
                    {
                        short[] target = (short[])Context.U;
                        if (Context.P)
                        {
                            column = Context.A;
                            while (column < Context.A + Context.C)
                            {
                                short signedValue = (short)((minima[column] < -32768) ? -32768 : ((minima[column] > 32767) ? 32767 : minima[column]));
                                for (sample = 0; sample < samplesPerPixel; sample++)
                                {
                                    target[targetIndex + sample] = signedValue;
                                }
                                column++;
                                targetIndex += Context.I;
                            }
                            break;
                        }
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            short unsignedValue = (short)((minima[column] < 0) ? 0 : ((minima[column] > 65535) ? 65535 : minima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = unsignedValue;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        break;
                    }
                    case 4:
                    {
                        int[] target = (int[])Context.U;
                        column = Context.A;
                        while (column < Context.A + Context.C)
                        {
                            int clamped = (int)((minima[column] < -2147483648L) ? -2147483648L : ((minima[column] > 2147483647L) ? 2147483647L : minima[column]));
                            for (sample = 0; sample < samplesPerPixel; sample++)
                            {
                                target[targetIndex + sample] = clamped;
                            }
                            column++;
                            targetIndex += Context.I;
                        }
                        break;
                    }
                }
            }

            public override void Reset()
            {
                for (int index = 0; index < minima.Length; index++)
                {
                    // int.MaxValue so AccumulateMin replaces it with any smaller value.
                    minima[index] = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Base for H's per-depth accessors: subclasses provide typed row access through GetSample
        /// and SetSample, and SumColumns fills ColumnSums with the vertical total of each column
        /// over all kernel rows for one channel.
        /// </summary>
        internal class BoxSumAccessor
        {
            protected XV Context;
            public int[] ColumnSums;

            public BoxSumAccessor(XV context)
            {
                Context = context;
                // Sized G plus twice the kernel width, so the R.A - 1 columns summed past the
                // region fit.
                ColumnSums = new int[Context.G + Context.R.A * 2];
            }

            public void SumColumns(int channel)
            {
                // Covers C + R.A - 1 columns from A, e.g. 100 region columns with a 5-wide kernel
                // need 104 sums so the last window has its right edge.
                int lastColumn = Context.A + Context.C + Context.R.A - 2;
                for (int column = Context.A; column <= lastColumn; column++)
                {
                    ColumnSums[column] = 0;
                    for (int kernelRow = 0; kernelRow < Context.R.B; kernelRow++)
                    {
                        // Each cell goes through the virtual GetSample, so the total is built in
                        // int whatever the storage width.
                        ColumnSums[column] += GetSample(kernelRow, column, channel);
                    }
                }
            }

            public virtual void LoadRows()
            {
            }

            public virtual int GetSample(int kernelRow, int column, int channel)
            {
                return 0;
            }

            public virtual void SetSample(int index, int value)
            {
            }

            /// <summary>
            /// Reads ColumnSums directly; H indexes the array field itself.
            /// </summary>
            public int GetColumnSum(int column)
            {
                return ColumnSums[column];
            }
        }

        internal class BoxSumByteAccessor : EX.BoxSumAccessor
        {
            private byte[][] rows;

            private byte[] target;

            public BoxSumByteAccessor(XV context) : base(context)
            {
                target = (byte[])Context.U;
            }

            /// <summary>
            /// Copies the references in Context.S into a typed jagged array once per row so
            /// GetSample avoids a cast per sample; H calls it after KH(row).
            /// </summary>
            public override void LoadRows()
            {
                rows = new byte[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (byte[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                return rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                // The narrowing cast keeps the low 8 bits, e.g. 256 would be stored as 0.
                target[index] = (byte)value;
            }
        }

        internal class BoxSumSByteAccessor : EX.BoxSumAccessor
        {
            private byte[][] rows;

            private byte[] target;

            public BoxSumSByteAccessor(XV context) : base(context)
            {
                target = (byte[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new byte[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (byte[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                // Bytes are reinterpreted as sbyte, so 200 reads as -56 and sums can be negative.
                return (sbyte)rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                // Narrowed through sbyte and stored as its byte bit pattern, e.g. -3 is stored as
                // 253.
                target[index] = (byte)(sbyte)value;
            }
        }

        /// <summary>
        /// The CMYK variants add nothing to their base accessors; they behave exactly like the
        /// non-CMYK type of the same depth.
        /// </summary>
        internal class BoxSumCmykByteAccessor : EX.BoxSumByteAccessor
        {
            public BoxSumCmykByteAccessor(XV context) : base(context)
            {
            }
        }

        internal class BoxSumCmykUShortAccessor : EX.BoxSumUShortAccessor
        {
            public BoxSumCmykUShortAccessor(XV context) : base(context)
            {
            }
        }

        internal class BoxSumCmykIntAccessor : EX.BoxSumIntAccessor
        {
            public BoxSumCmykIntAccessor(XV context) : base(context)
            {
            }
        }

        internal class BoxSumShortAccessor : EX.BoxSumAccessor
        {
            private short[][] rows;

            private short[] target;

            public BoxSumShortAccessor(XV context) : base(context)
            {
                target = (short[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new short[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (short[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                // Shorts are read signed here, unlike BoxSumUShortAccessor.
                return rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = (short)value;
            }
        }

        internal class BoxSumSignedIntAccessor : EX.BoxSumAccessor
        {
            private int[][] rows;

            private int[] target;

            public BoxSumSignedIntAccessor(XV context) : base(context)
            {
                target = (int[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new int[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (int[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                return rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = value;
            }
        }

        internal class BoxSumUShortAccessor : EX.BoxSumAccessor
        {
            private short[][] rows;

            private short[] target;

            public BoxSumUShortAccessor(XV context) : base(context)
            {
                target = (short[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new short[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (short[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                // The ushort cast reads the short bits as 0..65535, e.g. -1 as 65535.
                return (ushort)rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                // Stored by narrowing to short, so 65535 keeps the bit pattern of -1.
                target[index] = (short)value;
            }
        }

        internal class BoxSumIntAccessor : EX.BoxSumAccessor
        {
            private int[][] rows;

            private int[] target;

            public BoxSumIntAccessor(XV context) : base(context)
            {
                target = (int[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new int[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (int[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int column, int channel)
            {
                return rows[kernelRow][column * Context.I + channel];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = value;
            }
        }

        /// <summary>
        /// Base for J's accessors: GetSample takes a kernel row and a flat sample index that
        /// already combines column and channel, and SetSample writes into Context.U.
        /// </summary>
        internal class MedianAccessor
        {
            public XV Context;

            public MedianAccessor(XV context)
            {
                Context = context;
            }

            public virtual void LoadRows()
            {
            }

            public virtual int GetSample(int kernelRow, int index)
            {
                return 0;
            }

            public virtual void SetSample(int index, int value)
            {
            }
        }

        internal class MedianByteAccessor : EX.MedianAccessor
        {
            private byte[][] rows;

            private byte[] target;

            public MedianByteAccessor(XV context) : base(context)
            {
                target = (byte[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new byte[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (byte[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int index)
            {
                // Bytes are returned as 0..255.
                return rows[kernelRow][index];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = (byte)value;
            }
        }

        internal class MedianCmykByteAccessor : EX.MedianByteAccessor
        {
            public MedianCmykByteAccessor(XV context) : base(context)
            {
            }
        }

        internal class MedianShortAccessor : EX.MedianAccessor
        {
            private short[][] rows;

            private short[] target;

            public MedianShortAccessor(XV context) : base(context)
            {
                target = (short[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new short[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (short[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int index)
            {
                // Shorts are widened as signed values before sorting.
                return rows[kernelRow][index];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = (short)value;
            }
        }

        internal class MedianIntAccessor : EX.MedianAccessor
        {
            private int[][] rows;

            private int[] target;

            public MedianIntAccessor(XV context) : base(context)
            {
                target = (int[])Context.U;
            }

            public override void LoadRows()
            {
                rows = new int[Context.S.Length][];
                for (int index = 0; index < rows.Length; index++)
                {
                    rows[index] = (int[])Context.S[index];
                }
            }

            public override int GetSample(int kernelRow, int index)
            {
                return rows[kernelRow][index];
            }

            public override void SetSample(int index, int value)
            {
                target[index] = value;
            }
        }

        /// <summary>
        /// Base for K's accessor: AccumulateRow adds the weighted samples of one kernel row into
        /// sums, and GetSample and SetSample read and write the target by flat index.
        /// </summary>
        internal class UnsharpAccessor
        {
            public XV Context;

            public UnsharpAccessor(XV context)
            {
                Context = context;
            }

            public virtual void AccumulateRow(int[] sums, int kernelRow, int channel, int weight)
            {
            }

            public virtual void SetSample(int index, int value)
            {
            }

            public virtual int GetSample(int index)
            {
                return 0;
            }
        }

        internal class UnsharpByteAccessor : EX.UnsharpAccessor
        {
            private byte[] target;

            public UnsharpByteAccessor(XV context) : base(context)
            {
                target = (byte[])context.U;
            }

            public override void AccumulateRow(int[] sums, int kernelRow, int channel, int weight)
            {
                byte[] source = (byte[])Context.S[kernelRow];
                // Runs 2 * (R.A / 2) columns past the region's last column, e.g. 4 extra for a
                // 5-wide kernel, matching the extra room K gives sums.
                int lastColumn = Context.A + Context.C - 1 + 2 * (Context.R.A / 2);
                int index = Context.A * Context.I + channel;
                int column = Context.A - 1;
                while (++column <= lastColumn)
                {
                    sums[column] += source[index] * weight;
                    index += Context.I;
                }
            }

            public override void SetSample(int index, int value)
            {
                // Narrowing to byte; K has already clamped the value to 0..maxValue before
                // calling.
                target[index] = (byte)value;
            }

            public override int GetSample(int index)
            {
                // Reads the current target sample, which K uses as the original before it writes.
                return target[index];
            }
        }
    }
}
