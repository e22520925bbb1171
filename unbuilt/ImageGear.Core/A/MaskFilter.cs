/*
 * Applies a majority vote over a window of mask.H rows by mask.G columns to a run-encoded image
 * whose samples take two values. It works on each row's transition list instead of on pixels. The
 * window rows keep their own read positions, and the window's samples slide one column per pixel.
 * The majority decides each output value, and each change of value is written as a transition;
 * outside the region a row keeps its source transitions.
 */
using System;
using ImageGear.Core;

namespace A
{
	internal sealed class MaskFilter
	{
		private MaskFilter()
		{
		}

		/// <summary>
		/// Returns source unchanged when the adjusted region is empty or malformed. Otherwise it
		/// returns a new image in which each row inside the region is rebuilt.
		/// </summary>
		public static ImGearDIB Apply(NBB source, ImGearRectangle region, int maskWidth, int maskHeight)
		{
			MaskFilter.ValidateParameters(source, maskWidth, maskHeight);
			JX mask = new JX(maskWidth, maskHeight);
			IX.A(source, ref region, mask);
			if (region.IsEmpty() || !region.IsWellFormed())
			{
				return source;
			}
			NBB result = new NBB(source.Width, source.Height, source.ColorSpace, true);
			ImGearDIB.N(result, source);
			int[][] rows = new int[mask.H][];
			int[] startRuns = new int[mask.H];
			int[] runPositions = new int[mask.H];
			int[] rowValues = new int[mask.H];
			int[] samples = new int[mask.H * mask.G];
			int[] output = HDB.O(source.Width);
			int[] emptyRow = HDB.M(source.Width);
			IX.B(result, source, region);
			// Preloads window rows 1 to mask.H - 1, because each pass of the row loop shifts the
			// window up and loads one more row. startRuns[i] becomes the first transition past
			// column region.Left + mask.I.
			for (int i = 1; i < mask.H; i++)
			{
				rows[i] = source.D[region.Top + mask.K + (i - 1)];
				if (HDB.I(rows[i]))
				{
					rows[i] = emptyRow;
				}
				startRuns[i] = 1;
				while (region.Left + mask.I >= rows[i][startRuns[i]])
				{
					startRuns[i]++;
				}
			}
			for (int y = region.Top; y <= region.Bottom; y++)
			{
				for (int k = 1; k < mask.H; k++)
				{
					rows[k - 1] = rows[k];
					startRuns[k - 1] = startRuns[k];
				}
				int last = mask.H - 1;
				rows[last] = source.D[y + mask.L];
				if (HDB.I(rows[last]))
				{
					rows[last] = emptyRow;
				}
				startRuns[last] = 1;
				while (region.Left + mask.I >= rows[last][startRuns[last]])
				{
					startRuns[last]++;
				}
				int count = 1;
				// Transitions of the centre row to the left of the region are copied unchanged;
				// with mask.H 3, row 1 is the centre.
				for (int center = mask.H / 2; region.Left > rows[center][count]; count++)
				{
					output[count] = rows[center][count];
				}
				int current = NBB.V(count);
				// Each row's value at the window's first column comes from NBB.V of its start
				// index. It then flips at each transition met while filling columns 1 to mask.G -
				// 1.
				for (int m = 0; m < mask.H; m++)
				{
					rowValues[m] = NBB.V(startRuns[m]);
					runPositions[m] = startRuns[m];
					for (int n = 1; n < mask.G; n++)
					{
						if (region.Left + mask.I + (n - 1) == rows[m][runPositions[m]])
						{
							rowValues[m] = ((0 < rowValues[m]) ? NBB.B : NBB.A);
							runPositions[m]++;
						}
						samples[mask.H * n + m] = rowValues[m];
					}
				}
				for (int x = region.Left; x <= region.Right; x++)
				{
					// Drops the oldest column by moving all samples down mask.H places, then
					// appends the new column.
					Array.Copy(samples, mask.H, samples, 0, samples.Length - mask.H);
					for (int r = 0; r < mask.H; r++)
					{
						if (x == rows[r][runPositions[r]])
						{
							rowValues[r] = ((0 < rowValues[r]) ? NBB.B : NBB.A);
							runPositions[r]++;
						}
						samples[samples.Length - mask.H + r] = rowValues[r];
					}
					int sum = 0;
					foreach (int sample in samples)
					{
						sum += sample;
					}
					// With 9 samples summing to 5, 9 - 5 = 4 <= 5 gives NBB.A, and a tie also goes
					// to NBB.A.
					int value = ((samples.Length - sum <= sum) ? NBB.A : NBB.B);
					if (value != current)
					{
						output[count++] = x;
						current = value;
					}
				}
				int middle = mask.H / 2;
				// When the filtered value at the region's end differs from the centre row's own
				// value, a transition at Right + 1 restores it.
				if (current != rowValues[middle])
				{
					output[count++] = region.Right + 1;
				}
				while (source.Width != rows[middle][runPositions[middle]])
				{
					output[count++] = rows[middle][runPositions[middle]++];
				}
				// Three width entries end the row, and output[0] records how many entries are
				// used, including itself.
				output[count++] = source.Width;
				output[count++] = source.Width;
				output[count++] = source.Width;
				output[0] = count;
				result.D[y] = HDB.P(output);
			}
			return result;
		}

		private static void ValidateParameters(NBB source, int maskWidth, int maskHeight)
		{
			if (0 >= maskWidth || 0 >= maskHeight)
			{
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "MaskFilter parameter has invalid value");
			}
		}
	}
}
