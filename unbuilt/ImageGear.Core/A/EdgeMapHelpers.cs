/*
 * Computes edge-magnitude maps (Prewitt, Roberts, Sobel) and an adaptive local-contrast
 * enhancement, and supplies the kernel shapes and the row-window machinery these filters use.
 * EdgeMapFilter.Apply picks a kernel size, builds a FilterContext and chooses a typed accessor
 * from the colour space, signedness and bit depth. It calls PrepareRows once, then for every row
 * calls AdvanceRows followed by the accessor's E. That order matters because the context rotates
 * its Rows buffers and the accessor caches them. AdaptiveContrastFilter works on its own copy of
 * the image area, while the kernel classes only describe weights and sizes.
 */
using System;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
    /// <summary>
    /// Declares no members of its own; the constructor only forwards the context and edge method to
    /// KV.
    /// </summary>
    internal class CmykEdgeMapAccessor : KV
    {
        public CmykEdgeMapAccessor(FilterContext context, ImGearEdgeMapMethods method) : base(context, method)
        {
        }
    }

    /// <summary>
    /// Edge-map accessor for signed 16-bit samples: F widens window samples to int with their sign,
    /// and G narrows results back to short in the image pixel array.
    /// </summary>
    internal class SignedInt16EdgeMapAccessor : IV
    {
        /// <summary>
        /// Typed snapshot of context.Rows taken by E, where index 0 holds the earliest image row of
        /// the window; it must be retaken after each AdvanceRows.
        /// </summary>
        private short[][] sourceRows;

        /// <summary>
        /// The context's Pixels array cast to short[]; G writes results into it by flat index.
        /// </summary>
        private short[] destination;

        public SignedInt16EdgeMapAccessor(FilterContext context, ImGearEdgeMapMethods method) : base(context, method)
        {
            // The cast fails with InvalidCastException if the context's pixel array is not
            // short[], so the caller must match accessor to sample type.
            this.destination = (short[]) this.A.Pixels;
        }

        /// <summary>
        /// Rebuilds the snapshot rather than reusing it because AdvanceRows reorders the references
        /// in context.Rows; an older snapshot would read rows in the wrong window positions.
        /// </summary>
        public override void E()
        {
            this.sourceRows = new short[this.A.Rows.Length][];
            for (int i = 0; i < this.sourceRows.Length; i++)
            {
                this.sourceRows[i] = (short[]) this.A.Rows[i];
            }
        }

        /// <summary>
        /// The int conversion keeps the sign, so a stored -5 is returned as -5.
        /// </summary>
        public override int F(int row, int index)
        {
            return (int) this.sourceRows[row][index];
        }

        /// <summary>
        /// Keeps only the low 16 bits in C#'s default unchecked context: 40000 is stored as -25536.
        /// </summary>
        public override void G(int index, int value)
        {
            this.destination[index] = (short) value;
        }
    }

    /// <summary>
    /// Signed 32-bit variant of the same accessor pattern; samples and results pass through without
    /// conversion.
    /// </summary>
    internal class SignedInt32EdgeMapAccessor : IV
    {
        private int[][] sourceRows;

        private int[] destination;

        public SignedInt32EdgeMapAccessor(FilterContext context, ImGearEdgeMapMethods method) : base(context, method)
        {
            this.destination = (int[]) this.A.Pixels;
        }

        public override void E()
        {
            this.sourceRows = new int[this.A.Rows.Length][];
            for (int i = 0; i < this.sourceRows.Length; i++)
            {
                this.sourceRows[i] = (int[]) this.A.Rows[i];
            }
        }

        public override int F(int row, int index)
        {
            return this.sourceRows[row][index];
        }

        public override void G(int index, int value)
        {
            this.destination[index] = value;
        }
    }

    /// <summary>
    /// Unsigned 16-bit samples kept in short[] storage: F reinterprets the bits as ushort so reads
    /// range 0..65535, and G stores the low 16 bits of the result.
    /// </summary>
    internal class UnsignedInt16EdgeMapAccessor : IV
    {
        private short[][] sourceRows;

        private short[] destination;

        public UnsignedInt16EdgeMapAccessor(FilterContext context, ImGearEdgeMapMethods method) : base(context, method)
        {
            this.destination = (short[]) this.A.Pixels;
        }

        public override void E()
        {
            this.sourceRows = new short[this.A.Rows.Length][];
            for (int i = 0; i < this.sourceRows.Length; i++)
            {
                this.sourceRows[i] = (short[]) this.A.Rows[i];
            }
        }

        public override int F(int row, int index)
        {
            // A stored -1 (all bits set) reads back as 65535, so gradients of bright pixels are
            // not computed from negative values.
            return (ushort) this.sourceRows[row][index];
        }

        public override void G(int index, int value)
        {
            // Cast through ushort then short keeps the bit pattern: 65535 is stored as -1, and
            // 70000 wraps to 4464.
            this.destination[index] = (short) ((ushort) value);
        }
    }

    /// <summary>
    /// Unsigned 32-bit variant; like the signed one it reads and writes int values directly without
    /// any reinterpretation.
    /// </summary>
    internal class UnsignedInt32EdgeMapAccessor : IV
    {
        private int[][] sourceRows;

        private int[] destination;

        public UnsignedInt32EdgeMapAccessor(FilterContext context, ImGearEdgeMapMethods method) : base(context, method)
        {
            this.destination = (int[]) this.A.Pixels;
        }

        public override void E()
        {
            this.sourceRows = new int[this.A.Rows.Length][];
            for (int i = 0; i < this.sourceRows.Length; i++)
            {
                this.sourceRows[i] = (int[]) this.A.Rows[i];
            }
        }

        public override int F(int row, int index)
        {
            return this.sourceRows[row][index];
        }

        public override void G(int index, int value)
        {
            this.destination[index] = value;
        }
    }

    internal class EdgeMapFilter
    {
        public EdgeMapFilter()
        {
        }

        /// <summary>
        /// Runs an edge operator over the image in place and returns the same object it was given,
        /// cast to OBB. The kernel size is 3 for Prewitt and Sobel and 2 for Roberts; any other
        /// method is reported through ImGearException.ThrowError with PARAMETER_HAS_INVALID_VALUE.
        /// </summary>
        public static ImGearDIB Apply(ImGearDIB image, ImGearEdgeMapMethods edgeMapMethod, int covRgn, int covAlgoType, IImGearRectangle rectangle)
        {
            int kernelWidth;
            int kernelHeight;
            int divisor = 1;
            int kernelSize = 1;
            // The divisor is stored in the kernel, but the gradient loops below apply their own /9
            // and /16 constants and Roberts divides by nothing.
            switch (edgeMapMethod)
            {
                case ImGearEdgeMapMethods.PREWITT:
                {
                    kernelSize = 3;
                    divisor = 9;
                    break;
                }
                case ImGearEdgeMapMethods.ROBERTS:
                {
                    kernelSize = 2;
                    divisor = 1;
                    break;
                }
                case ImGearEdgeMapMethods.SOBEL:
                {
                    kernelSize = 3;
                    divisor = 16;
                    break;
                }
                default:
                {
                    ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE);
                    break;
                }
            }
            OBB dib = (OBB) image;
            int width = dib.Width;
            int height = dib.Height;
            // When the image is smaller than the kernel, the size becomes width/2*2+1, which is
            // the width itself when odd and width+1 when even: width 1 gives 1, width 2 gives 3.
            if (kernelSize > width)
            {
                kernelWidth = width / 2 * 2 + 1;
            }
            else
            {
                kernelWidth = kernelSize;
            }
            if (kernelSize > height)
            {
                kernelHeight = height / 2 * 2 + 1;
            }
            else
            {
                kernelHeight = kernelSize;
            }
            // The kernel carries only its size and divisor; the weights live in the loops below,
            // and the size sets how many rows the context keeps and how much mirrored padding each
            // row gets.
            FilterKernel kernel = new FilterKernel(kernelWidth, kernelHeight, (double) divisor);
            FilterContext context = new FilterContext(dib, kernel, covRgn, covAlgoType, rectangle);
            IV accessor = null;
            ImGearColorSpace colorSpace = dib.ColorSpace;

            // CMYK gets an accessor only at 8 bits per channel; for other colour spaces the bit
            // depth is negated when the image is signed so one switch can tell both apart, e.g.
            // signed 16-bit gives -16 and unsigned 16-bit gives 16.
            if ((colorSpace.Value) == (ImGearColorSpaceIDs.CMYK))
            {
                int bitsPerChannel = (int) dib.BitsPerChannel;
                if (bitsPerChannel == 8)
                {
                    accessor = new CmykEdgeMapAccessor(context, edgeMapMethod);
                }
            }
            else
            {
                int sign = 1;

                if ((image.Signed))
                {
                    sign = -1;
                }
                int bitsPerChannelKey = (int)dib.BitsPerChannel * sign;
                switch (bitsPerChannelKey)
                {
                    case -32:
                    {
                        accessor = new SignedInt32EdgeMapAccessor(context, edgeMapMethod);
                        break;
                    }
                    case -16:
                    {
                        accessor = new SignedInt16EdgeMapAccessor(context, edgeMapMethod);
                        break;
                    }
                    case -8:
                    {
                        accessor = new KV(context, edgeMapMethod);
                        break;
                    }
                    case 8:
                    {
                        accessor = new JV(context, edgeMapMethod);
                        break;
                    }
                    case 16:
                    {
                        accessor = new UnsignedInt16EdgeMapAccessor(context, edgeMapMethod);
                        break;
                    }
                    case 32:
                    {
                        accessor = new UnsignedInt32EdgeMapAccessor(context, edgeMapMethod);
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }
            // Inclusive end values, start plus count minus one: context.A of 10 with context.C of
            // 5 gives lastColumn 14.
            int lastColumn = context.A + context.C - 1;
            int lastRow = context.B + context.D - 1;
            // Fills the window once for the first row; AdvanceRows then does nothing for row
            // context.B and shifts the window by one image row for every later row.
            context.PrepareRows();
            for (int row = context.B; row <= lastRow; row++)
            {
                context.AdvanceRows(row);
                // Must follow AdvanceRows so the accessor reads the rotated window rather than its
                // previous order.
                accessor.E();
                // Channels context.J through context.K inclusive are processed independently, each
                // with its own column walk.
                for (int channel = context.J; channel <= context.K; channel++)
                {
                    int magnitude;
                    switch (edgeMapMethod)
                    {
                        case ImGearEdgeMapMethods.PREWITT:
                        {
                            // Rows buffers are padded on the left by Kernel.Width/2 pixels, so
                            // this is the padded position of column context.A for the channel:
                            // with A=0, kernel width 3, I=3 and channel 1, start is 4 and k - I =
                            // 1 is the mirrored neighbour on its left.
                            int start = (context.A + context.Kernel.Width / 2) * context.I + channel;
                            // With A=0, kernel width 3, I=3 and channel 1, target is row*Stride +
                            // 1, the same channel of column 0 in the image's flat pixel array; it
                            // then advances one pixel per step in step with k.
                            int target = row * context.Stride + context.A * context.I + start - context.I;
                            for (int k = start; k <= (lastColumn + 1) * context.I; k = k + context.I)
                            {
                                // Window row 0 is the row above the current one and row 2 the row
                                // below: gradientY subtracts the three upper neighbours from the
                                // three lower ones, and gradientX subtracts the left column from
                                // the right column over all three rows.
                                int gradientY = -accessor.F(0, k - context.I) - accessor.F(0, k) - accessor.F(0, k + context.I) + accessor.F(2, k - context.I) + accessor.F(2, k) + accessor.F(2, k + context.I);
                                int gradientX = -accessor.F(0, k - context.I) + accessor.F(0, k + context.I) - accessor.F(1, k - context.I) + accessor.F(1, k + context.I) - accessor.F(2, k - context.I) + accessor.F(2, k + context.I);
                                // Dividing by 9 keeps magnitudes on the pixel scale: a vertical
                                // step from 0 on the left to 90 on the right gives gradientX 270
                                // and gradientY 0, and sqrt(72900/9) is 90.
                                magnitude = (int) Math.Sqrt((gradientY * gradientY + gradientX * gradientX) / 9d);
                                accessor.G(target, magnitude);
                                target = target + context.I;
                            }
                            // continue returns to the channel loop so the Sobel block after the
                            // switch is skipped; only the Sobel case breaks out to reach it.
                            continue;
                        }
                        case ImGearEdgeMapMethods.ROBERTS:
                        {
                            int start = (context.A + context.Kernel.Width / 2) * context.I + channel;
                            int target = row * context.Stride + context.A * context.I + start - context.I;
                            for (int k = start; k <= (lastColumn + 1) * context.I; k = k + context.I)
                            {
                                // Roberts uses a two-row window (the previous row and the current
                                // one): diagonal is the current pixel minus its upper-left
                                // neighbour, and antiDiagonal is the upper neighbour minus the
                                // left one.
                                int diagonal = -accessor.F(0, k - context.I) + accessor.F(1, k);
                                int antiDiagonal = accessor.F(0, k) - accessor.F(1, k - context.I);
                                // The int cast truncates: upper-left 10, upper 50, left 20 and
                                // current 30 give 20 and 30, sqrt(1300) is about 36.06, and 36 is
                                // stored.
                                magnitude = (int) Math.Sqrt((double) ((diagonal * diagonal + antiDiagonal * antiDiagonal)));
                                accessor.G(target, magnitude);
                                target = target + context.I;
                            }
                            continue;
                        }
                        case ImGearEdgeMapMethods.SOBEL:
                        {
                            break;
                        }
                        default:
                        {
                            continue;
                        }
                    }
                    // Shared Sobel block, reached only by the break above; it uses the same start
                    // and target arithmetic as the other two operators.
                    int sobelStart = (context.A + context.Kernel.Width / 2) * context.I + channel;
                    int sobelTarget = row * context.Stride + context.A * context.I + sobelStart - context.I;
                    for (int k = sobelStart; k <= (lastColumn + 1) * context.I; k = k + context.I)
                    {
                        // Same neighbourhood as Prewitt, but the middle taps are weighted by 2,
                        // giving the 1-2-1 Sobel pattern in both directions.
                        int gradientY = -accessor.F(0, k - context.I) - 2 * accessor.F(0, k) - accessor.F(0, k + context.I) + accessor.F(2, k - context.I) + 2 * accessor.F(2, k) + accessor.F(2, k + context.I);
                        int gradientX = -accessor.F(0, k - context.I) + accessor.F(0, k + context.I) - 2 * accessor.F(1, k - context.I) + 2 * accessor.F(1, k + context.I) - accessor.F(2, k - context.I) + accessor.F(2, k + context.I);
                        // The 0-to-90 vertical step gives gradientX 90+180+90 = 360, and
                        // sqrt(129600/16) is 90, matching the Prewitt result on the same input.
                        magnitude = (int) Math.Sqrt((gradientY * gradientY + gradientX * gradientX) / 16d);
                        accessor.G(sobelTarget, magnitude);
                        sobelTarget = sobelTarget + context.I;
                    }
                }
            }
            return dib;
        }
    }

    internal class AdaptiveContrastFilter
    {
        public AdaptiveContrastFilter()
        {
        }

        /// <summary>
        /// Enhances local contrast of an 8-bit single-channel gray area in place and returns the
        /// same image. k must lie in [0,1], r must be non-negative, both window sides must be odd,
        /// and the window may not exceed the area returned by IX.C. Each violation is reported
        /// through ImGearException.ThrowError.
        /// </summary>
        public static ImGearDIB Apply(ImGearDIB image, int winWidth, int winHeight, double k, double r, IImGearRectangle rectangle)
        {
            ImGearRectangle area;
            if (!AdaptiveContrastFilter.IsGray8SingleChannel(image))
            {
                ImGearException.ThrowError(ImGearErrorCodes.REQUIRE_8BIT_GRAYSCALE_1CHANNEL);
            }
            if (k < 0 || k > 1)
            {
                string str = "The k constant must be from 0.0 to 1.0 inclusive; it is currently" + k.ToString("F1") + ".";
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, str);
            }
            if (r < 0)
            {
                string str1 = "The r constant must be equal to or greater than 0; it is currently " + r.ToString("F1") + ".";
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, str1);
            }
            if (winWidth % 2 == 0 || winHeight % 2 == 0)
            {
                string str2 = "Bad window dimensions: " + winWidth.ToString() + "x" + winHeight.ToString() + ". Window width and window height must be odd";
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, str2);
            }
            area = IX.C(image, rectangle);
            if (winWidth > area.Width || winHeight > area.Height)
            {
                ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "Attempt to create a too big or too small window for object.");
            }
            int width = area.Width;
            int height = area.Height;

            int pixelCount = width * height;
            // The first window of each row is handled before the column loop and horizontalSteps
            // more follow, giving width - winWidth + 1 centres per row, the same count as
            // verticalSteps: width 10 with a 3-wide window gives 8.
            int horizontalSteps = width - winWidth;
            int verticalSteps = height - winHeight + 1;
            int sourceOffset = 0;
            int targetOffset = 0;
            // Offsets from a window's top-left corner to its centre, where each result is written.
            int halfWidth = winWidth / 2;
            int halfHeight = winHeight / 2;
            float[] result = new float[pixelCount];
            float[] windowValues = new float[winWidth * winHeight];
            windowValues.Initialize();
            // All reads come from this copy and all results go to the separate float buffer, so
            // windows never see already enhanced values.
            ImGearPixelArray areaCopy = image.GetAreaCopy(area.Left, area.Bottom, area.Right, area.Top);
            // Pixels within half a window of the edge are never a window centre; copying them
            // first lets them keep their source values after the final clamp.
            AdaptiveContrastFilter.CopyBorders(image, winWidth, winHeight, (byte[]) areaCopy.A, result, area);
            float sum = 0f;
            // The global mean is taken once over the whole area and shared by every window's gain.
            for (int i = 0; i < pixelCount; i++)
            {
                sum = sum + (float) ((byte[]) areaCopy.A)[i];
            }
            float globalMean = sum / (float) pixelCount;
            for (int row = 0; row < verticalSteps; row++)
            {
                float sumOfSquares;
                float value;
                float localMean;
                float variance;
                float gain;
                for (int wy = 0; wy < winHeight; wy++)
                {
                    for (int wx = 0; wx < winWidth; wx++)
                    {
                        // First window of this row, starting at column 0.
                        windowValues[wy * winWidth + wx] = (float) ((byte[]) areaCopy.A)[width * (row + wy) + wx];
                    }
                }
                sum = 0f;
                sumOfSquares = 0f;
                for (int l = 0; l < winWidth * winHeight; l++)
                {
                    value = windowValues[l];
                    sum = sum + value;
                    sumOfSquares = sumOfSquares + value * value;
                }
                localMean = sum / (float) (winWidth * winHeight);
                // Variance as mean of squares minus squared mean: a window half 0 and half 10
                // gives mean 5, mean of squares 50, variance 25 and σ 5.
                variance = sumOfSquares / (float) (winWidth * winHeight) - localMean * localMean;
                float deviation = (float) Math.Sqrt((double) variance);
                if (deviation < r)
                {
                    gain = (float) (k * globalMean / r);
                }
                else
                {
                    gain = (float) k * globalMean / deviation;
                }
                // sourceOffset and targetOffset advance together, one column per window, and both
                // are reset to 0 after each row.
                float enhanced = gain * (((byte[]) areaCopy.A)[width * (row + halfHeight) + halfWidth + sourceOffset++] - localMean) + localMean;
                result[width * (row + halfHeight) + halfWidth + targetOffset++] = enhanced;
                for (int column = 0; column < horizontalSteps; column++)
                {
                    for (int wy = 0; wy < winHeight; wy++)
                    {
                        for (int wx = 0; wx < winWidth; wx++)
                        {
                            int windowIndex = wx + wy * winWidth;
                            // The +1 puts the window for column-loop step c at columns c+1 through
                            // c+winWidth, one to the right of the previous window; each window is
                            // re-summed in full rather than updated incrementally.
                            int sourceIndex = wx + wy * width + column + row * width;
                            windowValues[windowIndex] = (float) ((byte[]) areaCopy.A)[sourceIndex + 1];
                        }
                    }
                    sum = 0f;
                    sumOfSquares = 0f;
                    for (int m = 0; m < winWidth * winHeight; m++)
                    {
                        value = windowValues[m];
                        sum = sum + value;
                        sumOfSquares = sumOfSquares + value * value;
                    }
                    localMean = sum / (float) (winWidth * winHeight);
                    variance = sumOfSquares / (float) (winWidth * winHeight) - localMean * localMean;
                    deviation = (float) Math.Sqrt((double) variance);
                    if (deviation < r)
                    {
                        gain = (float) (k * globalMean / r);
                    }
                    else
                    {
                        gain = (float) k * globalMean / deviation;
                    }
                    enhanced = gain * (((byte[]) areaCopy.A)[width * (row + halfHeight) + halfWidth + sourceOffset++] - localMean) + localMean;
                    result[width * (row + halfHeight) + halfWidth + targetOffset++] = enhanced;
                }
                sourceOffset = 0;
                targetOffset = 0;
            }
            // Clamps the float results into the copied area's bytes, which UpdateAreaFrom then
            // writes back over the same rectangle.
            AdaptiveContrastFilter.StoreClamped(image.BitsPerChannel, (byte[]) areaCopy.A, result);
            image.UpdateAreaFrom(area.Left, area.Bottom, area.Right, area.Top, areaCopy);
            return image;
        }

        /// <summary>
        /// Copies, as floats, the top and bottom halfHeight rows in full and the left and right
        /// halfWidth columns of the rows between them: a 5x4 area with a 3x3 window copies rows 0
        /// and 3, plus columns 0 and 4 of rows 1 and 2.
        /// </summary>
        private static void CopyBorders(ImGearDIB image, int winWidth, int winHeight, byte[] srcData, float[] newBuf, IImGearRectangle area)
        {
            int width = area.Width;
            int height = area.Height;
            int halfWidth = winWidth / 2;
            int halfHeight = winHeight / 2;
            newBuf.Initialize();
            for (int i = 0; i < halfHeight; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    int index = width * i + j;
                    newBuf[index] = (float) srcData[index];
                    index = width * (height - halfHeight + i) + j;
                    newBuf[index] = (float) srcData[index];
                }
            }
            for (int k = halfHeight; k < height - halfHeight; k++)
            {
                for (int l = 0; l < halfWidth; l++)
                {
                    int index = width * k + l;
                    newBuf[index] = (float) srcData[index];
                    index = width * k + (width - halfWidth) + l;
                    newBuf[index] = (float) srcData[index];
                }
            }
        }

        /// <summary>
        /// Clamps each float to 0..2^bits-1 and truncates toward zero into dest: with 8 bits, 130.7
        /// gives 130, -3 gives 0 and 300 gives 255. Mismatched lengths are reported as
        /// INVALID_IMAGE_DIMENSIONS.
        /// </summary>
        private static void StoreClamped(int bits, byte[] dest, float[] buf)
        {
            float maximum = (1 << bits) - 1f;
            float minimum = 0f;
            if (dest.Length != buf.Length)
            {
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_IMAGE_DIMENSIONS);
            }
            for (int i = 0; i < buf.Length; i++)
            {
                float item = buf[i];
                if (item > maximum)
                {
                    item = maximum;
                }
                else if (item < minimum)
                {
                    item = minimum;
                }
                dest[i] = (byte) item;
            }
        }

        /// <summary>
        /// True only when all three hold: Gy colour space, exactly one channel, and bit depth 8.
        /// </summary>
        public static bool IsGray8SingleChannel(ImGearDIB image)
        {
            ImGearColorSpace colorSpace = image.ColorSpace;
            int channelCount = image.ChannelCount;
            int bitDepth = image.BitDepth;

            if ((colorSpace.Value) != (ImGearColorSpaceIDs.Gy) || channelCount != 1 || bitDepth != 8)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Kernel size and divisor only; subclasses add the weights.
    /// </summary>
    internal class FilterKernel
    {
        public int Width;

        public int Height;

        public double Divisor;

        public FilterKernel()
        {
        }

        public FilterKernel(int width, int height, double divisor)
        {
            this.Width = width;
            this.Height = height;
            this.Divisor = divisor;
        }
    }

    /// <summary>
    /// Kernel made of one horizontal and one vertical weight vector. The size-only constructor
    /// allocates zeroed vectors, and the array constructor keeps the given arrays and trims them to
    /// the image.
    /// </summary>
    internal class SeparableKernel : FilterKernel
    {
        public int[] Horizontal;

        public int[] Vertical;

        public SeparableKernel(int width, int height, double divisor) : base(width, height, divisor)
        {
            this.Horizontal = new int[this.Width];
            this.Vertical = new int[this.Height];
        }

        public SeparableKernel(int[] horizontal, int[] vertical, double divisor, ImGearDIB image) : base(horizontal.Length, vertical.Length, divisor)
        {
            this.Horizontal = horizontal;
            this.Vertical = vertical;
            this.FitToImage(image);
        }

        /// <summary>
        /// Shrinks an oversize kernel to width/2*2+1 and keeps its centre taps: 7 taps on an image
        /// 4 wide become 5, starting at offset (7-5)/2 = 1. When the offset comes out 0, as for 3
        /// taps on an image 2 wide, the vector is kept unchanged.
        /// </summary>
        protected void FitToImage(ImGearDIB image)
        {
            int columnOffset = 0;
            int rowOffset = 0;
            if (this.Width > image.Width)
            {
                this.Width = image.Width / 2 * 2 + 1;
                columnOffset = (this.Horizontal.Length - this.Width) / 2;
            }
            if (this.Height > image.Height)
            {
                this.Height = image.Height / 2 * 2 + 1;
                rowOffset = (this.Vertical.Length - this.Height) / 2;
            }
            if (columnOffset != 0)
            {
                int[] fitted = new int[this.Width];
                for (int i = 0; i < this.Width; i++)
                {
                    fitted[i] = this.Horizontal[i + columnOffset];
                }
                this.Horizontal = fitted;
            }
            if (rowOffset != 0)
            {
                int[] fitted = new int[this.Height];
                for (int j = 0; j < this.Height; j++)
                {
                    fitted[j] = this.Vertical[j + rowOffset];
                }
                this.Vertical = fitted;
            }
        }
    }

    /// <summary>
    /// Kernel held as a full two-dimensional weight matrix.
    /// </summary>
    internal class MatrixKernel : FilterKernel
    {
        public int[,] Weights;

        public MatrixKernel(int width, int height, double divisor, ImGearDIB image) : base(width, height, divisor)
        {
            this.Weights = new int[width, height];
            this.FitToImage(image);
        }

        /// <summary>
        /// Works on a clone so trimming never changes the caller's array; dimension 0 is taken as
        /// Height (rows) and dimension 1 as Width.
        /// </summary>
        public MatrixKernel(int[,] weights, double divisor, ImGearDIB image)
        {
            this.Weights = (int[,]) weights.Clone();
            this.Height = this.Weights.GetLength(0);
            this.Width = this.Weights.GetLength(1);
            this.Divisor = divisor;
            this.FitToImage(image);
        }

        /// <summary>
        /// Same centre-preserving trim as in SeparableKernel, applied to both dimensions at once;
        /// the matrix is rebuilt only when an offset is non-zero.
        /// </summary>
        private void FitToImage(ImGearDIB image)
        {
            int columnOffset = 0;
            int rowOffset = 0;
            if (this.Width > image.Width)
            {
                this.Width = image.Width / 2 * 2 + 1;
                columnOffset = (this.Weights.GetLength(1) - this.Width) / 2;
            }
            if (this.Height > image.Height)
            {
                this.Height = image.Height / 2 * 2 + 1;
                rowOffset = (this.Weights.GetLength(0) - this.Height) / 2;
            }
            if (columnOffset != 0 || rowOffset != 0)
            {
                int[,] fitted = new int[this.Height, this.Width];
                for (int i = 0; i < this.Height; i++)
                {
                    for (int j = 0; j < this.Width; j++)
                    {
                        fitted[i, j] = this.Weights[i + rowOffset, j + columnOffset];
                    }
                }
                this.Weights = fitted;
            }
        }

        /// <summary>
        /// Returns the reciprocal of the weight sum, e.g. weights totalling 16 give 0.0625; a zero
        /// sum, as in kernels whose weights cancel, returns 1 to avoid dividing by zero.
        /// </summary>
        protected double GetNormalizationFactor()
        {
            double factor = 0;
            int total = 0;
            for (int i = 0; i < this.Height; i = i + 1)
            {
                for (int j = 0; j < this.Width; j = j + 1)
                {
                    total = total + this.Weights[i, j];
                }
            }
            if (total == 0)
            {
                factor = 1;
            }
            else
            {
                factor = (double) 1 / (double) total;
            }
            return factor;
        }
    }

    /// <summary>
    /// Separable Gaussian with integer taps that sum exactly to Scale, which is also passed as the
    /// divisor. The size is 2*round(3σ)+1, so σ=1 gives 7 taps. This constructor does not trim the
    /// kernel to an image.
    /// </summary>
    internal class GaussianKernel : SeparableKernel
    {
        private const int Scale = 1000;

        public GaussianKernel(double sigma) : base((int) (sigma * 3 + 0.5) * 2 + 1, (int) (sigma * 3 + 0.5) * 2 + 1, Scale)
        {
            int center = this.Width / 2;
            // 0.39894228 is 1/sqrt(2π), so amplitude is the peak of the normal density, scaled by
            // Scale.
            double amplitude = 0.39894228 / sigma * (double) Scale;
            double exponentFactor = -1.0 / (2.0 * sigma * sigma);
            int sideTotal = 0;
            for (int i = 1; i <= center; i++)
            {
                // Side taps are rounded to the nearest integer and mirrored into both vectors: for
                // σ=1 they are 242, 54 and 4.
                this.Horizontal[center - i] = this.Horizontal[center + i] = this.Vertical[center - i] = this.Vertical[center + i] = (int) (amplitude * Math.Exp(i * i * exponentFactor) + 0.5);
                sideTotal = sideTotal + this.Horizontal[center - i];
            }
            // The centre takes whatever remains so the sum is exactly Scale: 1000 - 2*300 gives
            // 400 for σ=1.
            this.Horizontal[center] = this.Vertical[center] = Scale - sideTotal - sideTotal;
        }
    }

    /// <summary>
    /// Keeps a sliding window of Kernel.Height row buffers, each padded on both sides by
    /// Kernel.Width/2 pixels of mirrored data. OBB images are read straight from their pixel array;
    /// other images are handled as NBB and their rows are unpacked to one byte per pixel.
    /// </summary>
    internal class FilterContext : RK
    {
        public FilterKernel Kernel;

        /// <summary>
        /// The window, in image-row order; AdvanceRows rotates these references, so cached copies
        /// go stale.
        /// </summary>
        public Array[] Rows;

        /// <summary>
        /// Elements per image row in Pixels, used to turn a row number into a flat offset.
        /// </summary>
        public int Stride;

        public Array Pixels;

        public byte[] RowBytes;

        /// <summary>
        /// Non-null only for non-OBB images; it decides which Prepare and Advance path is taken.
        /// </summary>
        public NBB BitImage;

        public FilterContext(ImGearDIB image, FilterKernel kernel, int covRgn, int covAlgoType, IImGearRectangle rectangle) : base(image, covRgn, covAlgoType, rectangle)
        {
            if (image is OBB)
            {
                OBB dib = (OBB) image;
                this.Pixels = dib.E;
                this.RowBytes = null;
                this.Stride = dib.X();
            }
            else
            {
                this.BitImage = (NBB) image;
                this.Pixels = null;
                this.RowBytes = new byte[this.G * this.I];
            }
            this.Kernel = kernel;
        }

        /// <summary>
        /// Must run before the first AdvanceRows, which relies on Rows already being allocated and
        /// filled.
        /// </summary>
        public void PrepareRows()
        {
            if (this.BitImage == null)
            {
                this.PreparePixelRows();
                return;
            }
            this.PrepareBitonalRows();
        }

        /// <summary>
        /// Fills the window for the first row from packed bitonal data. Each buffer holds 0 or 1
        /// per pixel, read most significant bit first. Runs for which HDB.I is true are replaced by
        /// the row from HDB.M before unpacking.
        /// </summary>
        public void PrepareBitonalRows()
        {
            this.Rows = new Array[this.Kernel.Height];

            int halfHeight = this.Kernel.Height / 2;
            int halfWidth = this.Kernel.Width / 2;
            byte[] packedBits = new byte[(this.G + 7) / 8];
            byte[] unpacked = new byte[this.G];
            int[] blankRow = HDB.M(this.G);
            int sourceRow = this.B - halfHeight;
            int i = 0;
            while (i < this.Kernel.Height)
            {
                int rowIndex;
                this.Rows[i] = new byte[(this.G + 2 * halfWidth) * this.I];
                if (sourceRow >= 0)
                {
                    rowIndex = sourceRow;
                }
                else
                {
                    // Rows above the image are reflected about context.B: with B=0 and halfHeight
                    // 1, source row -1 reads row 1.
                    rowIndex = this.B + (this.B - sourceRow);
                }
                int[] runs = this.BitImage.D[rowIndex];
                if (HDB.I(runs))
                {
                    runs = blankRow;
                }
                HDB.S(runs, packedBits, 0, -1);
                for (int j = 0; j < this.G; j++)
                {
                    byte bits = packedBits[j / 8];
                    if ((bits & (1 << (7 - j % 8))) != 0)
                    {
                        unpacked[j] = 1;
                    }
                    else
                    {
                        unpacked[j] = 0;
                    }
                }
                Array.Copy(unpacked, 0, this.Rows[i], halfWidth * this.I, this.G * this.I);
                // Left padding reflects without repeating the edge pixel, and the right padding
                // below does the same from G-2 downward: with G=5 and halfWidth 2, a row p0..p4
                // becomes p2 p1 p0 p1 p2 p3 p4 p3 p2.
                int mirror = 1;
                for (int k = halfWidth - 1; k >= 0; k--)
                {
                    int source = mirror * this.I;
                    for (int l = 0; l < this.I; l++)
                    {
                        this.Rows[i].SetValue(unpacked.GetValue(source), (k * this.I + l));
                        source++;
                    }
                    mirror++;
                }
                mirror = this.G - 2;
                for (int m = 0; m < halfWidth; m++)
                {
                    int source = mirror * this.I;
                    for (int n = 0; n < this.I; n++)
                    {
                        this.Rows[i].SetValue(unpacked.GetValue(source), (this.G + halfWidth + m) * this.I + n);
                        source++;
                    }
                    mirror--;
                }
                i++;
                sourceRow++;
            }
        }

        /// <summary>
        /// Same window fill for OBB images; the element type is taken from the Pixels array through
        /// reflection, so one routine serves byte, short and int data.
        /// </summary>
        public void PreparePixelRows()
        {
            this.Rows = new Array[this.Kernel.Height];
            int halfHeight = this.Kernel.Height / 2;
            int halfWidth = this.Kernel.Width / 2;
            int sourceRow = this.B - halfHeight;
            for (int i = 0; i < this.Kernel.Height; i++)
            {
                this.Rows[i] = Array.CreateInstance(this.Pixels.GetType().GetElementType(), (this.G + 2 * halfWidth) * this.I);
                int rowStart;
                if (sourceRow >= 0)
                {
                    rowStart = sourceRow;
                }
                else
                {
                    rowStart = this.B + (this.B - sourceRow);
                }
                rowStart = rowStart * this.Stride;
                Array.Copy(this.Pixels, rowStart, this.Rows[i], halfWidth * this.I, this.G * this.I);
                int mirror = 1;
                for (int j = halfWidth - 1; j >= 0; j--)
                {
                    int source = rowStart + mirror * this.I;
                    for (int k = 0; k < this.I; k++)
                    {
                        this.Rows[i].SetValue(this.Pixels.GetValue(source), (j * this.I + k));
                        source++;
                    }
                    mirror++;
                }
                mirror = this.G - 2;
                for (int l = 0; l < halfWidth; l++)
                {
                    int source = rowStart + mirror * this.I;
                    for (int m = 0; m < this.I; m++)
                    {
                        this.Rows[i].SetValue(this.Pixels.GetValue(source), (this.G + halfWidth + l) * this.I + m);
                        source++;
                    }
                    mirror--;
                }
                sourceRow++;
            }
        }

        /// <summary>
        /// Dispatches on BitImage in the same way as PrepareRows, so both calls always take the
        /// same path.
        /// </summary>
        public void AdvanceRows(int row)
        {
            if (this.BitImage == null)
            {
                this.AdvancePixelRows(row);
                return;
            }
            this.AdvanceBitonalRows(row);
        }

        /// <summary>
        /// For row context.B it leaves the window untouched, since PrepareRows already built it.
        /// For later rows it moves Rows[0] to the end, shifts the rest up by one, and refills that
        /// recycled buffer with image row row+halfHeight.
        /// </summary>
        public void AdvanceBitonalRows(int row)
        {
            int mirror;
            byte[] packedBits = new byte[(this.G + 7) / 8];
            byte[] unpacked = new byte[this.G];
            int[] blankRow = HDB.M(this.G);
            if (row != this.B)
            {
                int halfHeight = this.Kernel.Height / 2;
                int halfWidth = this.Kernel.Width / 2;
                Array recycled = this.Rows[0];
                int i;
                for (i = 1; i < this.Kernel.Height; i++)
                {
                    this.Rows[i - 1] = this.Rows[i];
                }
                this.Rows[i - 1] = recycled;
                int nextRow = row + halfHeight;
                // Past the bottom, the recycled buffer is copied whole from another window slot,
                // padding included, and unpacking is skipped: with this.H of 10 and halfHeight 2,
                // row 8 asks for row 10 and copies Rows[2], which then holds image row 8.
                if (nextRow >= this.H)
                {
                    int reflectedRow = halfHeight - nextRow + this.H;
                    Array.Copy(this.Rows[reflectedRow], 0, recycled, 0, (this.G + 2 * halfWidth) * this.I);
                    return;
                }
                int[] runs = this.BitImage.D[nextRow];
                if (HDB.I(runs))
                {
                    runs = blankRow;
                }
                HDB.S(runs, packedBits, 0, -1);
                for (int j = 0; j < this.G; j++)
                {
                    byte bits = packedBits[j / 8];
                    if ((bits & (1 << (7 - j % 8))) != 0)
                    {
                        unpacked[j] = 1;
                    }
                    else
                    {
                        unpacked[j] = 0;
                    }
                }
                Array.Copy(unpacked, 0, recycled, halfWidth * this.I, this.G * this.I);
                mirror = 1;
                for (int k = halfWidth - 1; k >= 0; k--)
                {
                    int source = mirror * this.I;
                    for (int l = 0; l < this.I; l++)
                    {
                        recycled.SetValue(unpacked.GetValue(source), (k * this.I + l));
                        source++;
                    }
                    mirror++;
                }
                mirror = this.G - 2;
                for (int m = 0; m < halfWidth; m++)
                {
                    int source = mirror * this.I;
                    for (int n = 0; n < this.I; n++)
                    {
                        recycled.SetValue(unpacked.GetValue(source), (this.G + halfWidth + m) * this.I + n);
                        source++;
                    }
                    mirror--;
                }
            }
        }

        /// <summary>
        /// Pixel-array counterpart of AdvanceBitonalRows: same rotation and bottom-edge copy, but
        /// the new row is copied from Pixels at nextRow*Stride and then given mirrored padding.
        /// </summary>
        public void AdvancePixelRows(int row)
        {
            int mirror;
            if (row != this.B)
            {
                int halfHeight = this.Kernel.Height / 2;
                int halfWidth = this.Kernel.Width / 2;
                Array recycled = this.Rows[0];
                int i;
                for (i = 1; i < this.Kernel.Height; i++)
                {
                    this.Rows[i - 1] = this.Rows[i];
                }
                this.Rows[i - 1] = recycled;
                int nextRow = row + halfHeight;
                if (nextRow >= this.H)
                {
                    int reflectedRow = halfHeight - nextRow + this.H;
                    Array.Copy(this.Rows[reflectedRow], 0, recycled, 0, (this.G + 2 * halfWidth) * this.I);
                    return;
                }
                nextRow = nextRow * this.Stride;
                Array.Copy(this.Pixels, nextRow, recycled, halfWidth * this.I, this.G * this.I);
                mirror = 1;
                for (int j = halfWidth - 1; j >= 0; j--)
                {
                    int source = nextRow + mirror * this.I;
                    for (int k = 0; k < this.I; k++)
                    {
                        recycled.SetValue(this.Pixels.GetValue(source), (j * this.I + k));
                        source++;
                    }
                    mirror++;
                }
                mirror = this.G - 2;
                for (int l = 0; l < halfWidth; l++)
                {
                    int source = nextRow + mirror * this.I;
                    for (int m = 0; m < this.I; m++)
                    {
                        recycled.SetValue(this.Pixels.GetValue(source), (this.G + halfWidth + l) * this.I + m);
                        source++;
                    }
                    mirror--;
                }
            }
        }
    }

    /// <summary>
    /// Base for per-type row accumulators. SelectRow binds one window row from Context.Rows,
    /// Accumulate adds weighted samples into per-column sums, and GetValue and SetValue read and
    /// write the pixel array. Here every virtual does nothing and GetValue returns 0.
    /// </summary>
    internal class RowAccumulator
    {
        protected FilterContext Context;

        public RowAccumulator(FilterContext context)
        {
            this.Context = context;
        }

        public virtual void SelectRow(int row)
        {
        }

        public virtual void Accumulate(int start, int weight, int[] sums)
        {
        }

        public virtual int GetValue(int index)
        {
            return 0;
        }

        public virtual void SetValue(int index, int value)
        {
        }
    }

    /// <summary>
    /// Treats byte storage as signed 8-bit: a stored 200 accumulates as -56.
    /// </summary>
    internal class SignedByteRowAccumulator : RowAccumulator
    {
        private byte[] sourceRow;

        private byte[] destination;

        public SignedByteRowAccumulator(FilterContext context) : base(context)
        {
            this.destination = (byte[]) this.Context.Pixels;
        }

        public override void SelectRow(int row)
        {
            this.sourceRow = (byte[]) this.Context.Rows[row];
        }

        public override void Accumulate(int start, int weight, int[] sums)
        {
            int last = this.Context.A + this.Context.C - 1;
            int step = this.Context.I;
            // Starts one step early because the loop advances before each read, so the first
            // sample read is at start; sums are indexed by column from context.A to last.
            int index = start - step;
            for (int i = this.Context.A; i <= last; i++)
            {
                sums[i] = sums[i] + ((sbyte) this.sourceRow[index = index + step]) * weight;
            }
        }

        public override int GetValue(int index)
        {
            return (sbyte) this.destination[index];
        }

        public override void SetValue(int index, int value)
        {
            // Keeps the low 8 bits: -1 is stored as 255 and read back by GetValue as -1.
            this.destination[index] = (byte) ((sbyte) value);
        }
    }

    /// <summary>
    /// Unsigned 8-bit accumulator; samples enter the sums as 0..255.
    /// </summary>
    internal class UnsignedByteRowAccumulator : RowAccumulator
    {
        private byte[] sourceRow;

        private byte[] destination;

        public UnsignedByteRowAccumulator(FilterContext context) : base(context)
        {
            this.destination = (byte[]) this.Context.Pixels;
        }

        public override void SelectRow(int row)
        {
            this.sourceRow = (byte[]) this.Context.Rows[row];
        }

        public override void Accumulate(int start, int weight, int[] sums)
        {
            int last = this.Context.A + this.Context.C - 1;
            int step = this.Context.I;
            int index = start - step;
            // When the columns start at 0 and span all of sums, this loop visits exactly the
            // indices the general loop below would, with a simpler bound.
            if (this.Context.A == 0 && this.Context.C == sums.Length)
            {
                for (int i = 0; i < sums.Length; i++)
                {
                    sums[i] = sums[i] + this.sourceRow[index = index + step] * weight;
                }
                return;
            }
            for (int j = this.Context.A; j <= last; j++)
            {
                sums[j] = sums[j] + this.sourceRow[index = index + step] * weight;
            }
        }

        public override int GetValue(int index)
        {
            return this.destination[index];
        }

        public override void SetValue(int index, int value)
        {
            // Truncates to the low 8 bits without clamping: 300 is stored as 44.
            this.destination[index] = (byte) value;
        }
    }

    /// <summary>
    /// Adds nothing to the unsigned 8-bit accumulator; CMYK bytes are accumulated the same way.
    /// </summary>
    internal class CmykByteRowAccumulator : UnsignedByteRowAccumulator
    {
        public CmykByteRowAccumulator(FilterContext context) : base(context)
        {
        }
    }

    /// <summary>
    /// Only forwards the context to GW.
    /// </summary>
    internal class CmykInt16RowAccumulator : GW
    {
        public CmykInt16RowAccumulator(FilterContext context) : base(context)
        {
        }
    }

    /// <summary>
    /// Only forwards the context to HW.
    /// </summary>
    internal class CmykInt32RowAccumulator : HW
    {
        public CmykInt32RowAccumulator(FilterContext context) : base(context)
        {
        }
    }

    /// <summary>
    /// Signed 16-bit accumulator; unlike the byte versions it reads at start before advancing by
    /// context.I, which gives the same sequence of positions.
    /// </summary>
    internal class SignedInt16RowAccumulator : RowAccumulator
    {
        private short[] sourceRow;

        private short[] destination;

        public SignedInt16RowAccumulator(FilterContext context) : base(context)
        {
            this.destination = (short[]) this.Context.Pixels;
        }

        public override void SelectRow(int row)
        {
            this.sourceRow = (short[]) this.Context.Rows[row];
        }

        public override void Accumulate(int start, int weight, int[] sums)
        {
            int last = this.Context.A + this.Context.C - 1;
            for (int i = this.Context.A; i <= last; i++)
            {
                sums[i] = sums[i] + ((int) this.sourceRow[start]) * weight;
                start = start + this.Context.I;
            }
        }

        public override int GetValue(int index)
        {
            return (int) this.destination[index];
        }

        public override void SetValue(int index, int value)
        {
            // Keeps the low 16 bits, so results outside -32768..32767 wrap.
            this.destination[index] = (short) value;
        }
    }

    /// <summary>
    /// Signed 32-bit accumulator; the product of sample and weight is added to the int sums as it
    /// stands, with no widening to a larger type.
    /// </summary>
    internal class SignedInt32RowAccumulator : RowAccumulator
    {
        private int[] sourceRow;

        private int[] destination;

        public SignedInt32RowAccumulator(FilterContext context) : base(context)
        {
            this.destination = (int[]) this.Context.Pixels;
        }

        public override void SelectRow(int row)
        {
            this.sourceRow = (int[]) this.Context.Rows[row];
        }

        public override void Accumulate(int start, int weight, int[] sums)
        {
            int last = this.Context.A + this.Context.C - 1;
            for (int i = this.Context.A; i <= last; i++)
            {
                sums[i] = sums[i] + this.sourceRow[start] * weight;
                start = start + this.Context.I;
            }
        }

        public override int GetValue(int index)
        {
            return this.destination[index];
        }

        public override void SetValue(int index, int value)
        {
            this.destination[index] = value;
        }
    }
}
