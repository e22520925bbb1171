/*
 * Turns a single-channel colour-filter-array raster into a full-colour DIB for a region and stores
 * it on the page. CfaPattern maps the colour tile to channel indexes, and one CfaNeighborhood per
 * tile position lists the source offsets for each channel. Each interior pixel gets, per channel,
 * the mean of those samples, and border pixels then copy their inner neighbours.
 */
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	internal sealed class CfaDemosaic
	{
		public CfaDemosaic()
		{
		}

		public static void Demosaic(ImGearRasterPage page, IImGearRectangle region, ImGearCFAColor[,] colors, int smoothing, TR options)
		{
			ImGearDIB dib = page.DIB;
			// Only one channel of 9 to 16 bits is accepted, because samples are read as 16-bit
			// values.
			if (dib.ChannelCount != 1 || dib.ChannelDepths[0] < 9 || dib.ChannelDepths[0] > 16)
			{
				ImGearException.ThrowError(ImGearErrorCodes.IP_FUNCTION_NOT_APPLICABLE_TO_DIB, "Only 16-bit DIBs are supported");
			}
			CfaPattern pattern = new CfaPattern(colors);
			// A 2x2 Magenta/Cyan/Yellow/Magenta tile is replaced by the three-channel layout VR.B,
			// so this input yields RGB output.
			if (colors[0, 0] == ImGearCFAColor.Magenta && colors[0, 1] == ImGearCFAColor.Cyan && colors[1, 0] == ImGearCFAColor.Yellow && colors[1, 1] == ImGearCFAColor.Magenta)
			{
				pattern = new CfaPattern(VR.B);
			}
			ImGearColorSpace imGearColorSpace;
			if (pattern.ChannelCount == 3)
				imGearColorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.RGB);
			else
				imGearColorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.CMYK);
			int[] depths = new int[pattern.ChannelCount];
			for (int i = 0; i < pattern.ChannelCount; i++)
			{
				depths[i] = dib.ChannelDepths[0];
			}
			ImGearDIB target = ImGearDIB.M(region.Width, region.Height, imGearColorSpace, depths, true);
			CfaNeighborhood[,] neighborhoods = new CfaNeighborhood[pattern.Rows, pattern.Columns];
			for (int j = 0; j < pattern.Rows; j++)
			{
				for (int k = 0; k < pattern.Columns; k++)
				{
					// The offsets are built with the source stride, so they can be added directly
					// to a source index.
					neighborhoods[j, k] = new CfaNeighborhood(pattern, j, k, dib.GetRaster(1).Offset, smoothing);
				}
			}
			ImGearArrayRef sourceRaster = dib.GetRaster(1);
			ImGearArrayRef targetRaster = target.GetRaster(1);
			short[] sourcePixels = (short[])sourceRaster.Content;
			short[] targetPixels = (short[])targetRaster.Content;
			int sourceStride = sourceRaster.Offset;
			int targetStride = targetRaster.Offset;
			int channels = pattern.ChannelCount;
			int patternColumns = pattern.Columns;
			int patternRows = pattern.Rows;
			int top = region.Top;
			int bottom = region.Bottom;
			int left = region.Left;
			int right = region.Right;

			// Source row y is written to target row y - rowShift. columnShift leaves the first
			// target pixel free when the region starts at column 0.
			int columnShift = 0;
			int rowShift = top;

			// Neighbourhoods reach one pixel in every direction, so the image's outermost rows and
			// columns are skipped here and filled after the loop.
			if (top == 0)
			{
				top = 1;
				rowShift = 0;
			}
			if (left == 0)
			{
				left = 1;
				columnShift = 1;
			}
			if (bottom == dib.Height - 1)
			{
				bottom = dib.Height - 2;
			}
			if (right == dib.Width - 1)
			{
				right = dib.Width - 2;
			}
			for (int y = top; y <= bottom; y++)
			{
				int sourceIndex = sourceStride * y + left;
				int targetIndex = targetStride * (y - rowShift) + columnShift * channels;
				for (int x = left; x <= right; x++)
				{
					// The pixel's place in the repeating tile picks its neighbourhood.
					int[][] offsets = neighborhoods[(y % patternRows), (x % patternColumns)].Offsets;
					for (int channel = 0; channel < channels; channel++)
					{
						int sum = 0;
						int count = offsets[channel].Length;
						for (int n = 0; n < count; n++)
						{
							// The cast reads each sample as unsigned, so a value above 32767 is
							// not summed as negative.
							sum += (ushort)sourcePixels[sourceIndex + offsets[channel][n]];
						}
						// With smoothing, a pixel's own channel in a layout such as VR.B collects
						// itself and its four diagonals (count 5). Adding the centre three more
						// times gives it weight 4/8 and each diagonal 1/8.
						if (smoothing > 0 && count == 5)
						{
							sum += 3 * (ushort)sourcePixels[sourceIndex];
							count = 8;
						}
						// Integer division truncates, so neighbours 100 and 103 give 101.
						targetPixels[targetIndex++] = (short)(sum / count);
					}
					sourceIndex++;
				}
			}
			// A region at the top-left corner that is smaller than the image fills its unwritten
			// first row and first column from row 1 and column 1.
			if (region.Left == 0 && region.Top == 0 && !(region.Width == dib.Width && dib.Height == region.Height))
			{
				for (int i = 0; i < targetStride; i++)
				{
					targetPixels[i] = targetPixels[i + targetStride];
				}
				for (int row = 0; row < target.Height - 1; row++)
				{
					for (int c = 0; c < channels; c++)
					{
						targetPixels[row * targetStride + c] = targetPixels[row * targetStride + c + channels];
					}
				}
			}
			else if (region.Width == dib.Width && dib.Height == region.Height)
			{
				// For the whole image, the first and last rows copy their inner neighbours. Then,
				// in each row but the last, the first and last pixels copy the adjacent pixel.
				for (int i = 0; i < targetStride; i++)
				{
					targetPixels[i] = targetPixels[i + targetStride];
					targetPixels[i + targetStride * (target.Height - 1)] = targetPixels[i + targetStride * (target.Height - 2)];
				}
				for (int row = 0; row < target.Height - 1; row++)
				{
					for (int c = 0; c < channels; c++)
					{
						targetPixels[row * targetStride + c] = targetPixels[row * targetStride + c + channels];
					}
					// lastPixel is the index of the last pixel's first channel; width 4 with 3
					// channels gives 9.
					int lastPixel = target.Width * channels - channels;
					for (int c = 0; c < channels; c++)
					{
						targetPixels[row * targetStride + c + lastPixel] = targetPixels[row * targetStride + lastPixel + c - channels];
					}
				}
			}
			page.VC = target;
		}
	}
}
