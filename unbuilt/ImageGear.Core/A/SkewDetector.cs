/*
 * Estimates how far a run-encoded page is rotated and can rotate it back. Runs in each row are
 * joined to touching runs above into component bounding boxes, and boxes of unusual size are
 * dropped. The remaining centres vote in a fixed-point Hough accumulator, first over 0 to 180
 * degrees in 1-degree steps, then within one degree of the winner in 0.05-degree steps. The result
 * becomes a skew angle, set to zero when too small to trust. CountLongComponents reuses the
 * component search.
 */
using System;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{

	internal sealed class SkewDetector
	{
		private SkewDetector()
		{
		}

		private const double CoarseStep = 1.0;

		private const double FineStep = 0.05;

		/// <summary>
		/// Items arrays start at, and grow by, this many entries.
		/// </summary>
		private const int ListGrowth = 4024;

		/// <summary>
		/// Stored in a box's Left to mark a merged or filtered-out component.
		/// </summary>
		private const int Removed = -1;

		private const int White = 255;

		private const int HistogramBinSize = 10;

		private const double DegreesToRadians = 0.017453292519943295;

		private const double RadiansToDegrees = 57.29577951308232;

		private const int HoughBinSize = 3;

		/// <summary>
		/// Reaching this cap stops the scan early and disables the small-angle snap in
		/// ComputeSkewAngle.
		/// </summary>
		private const int MaxSkewComponents = 6800;

		private const int MaxCountComponents = 8388608;

		private const int MinPrimaryComponents = 30;

		/// <summary>
		/// Returns 0 for any DIB that is not NBB. A palette whose entry 0 is not gray 0, or whose
		/// entry 1 is not gray 255, sets customPalette. Results beyond ±89 degrees are reset to 0.
		/// </summary>
		public static double GetSkewAngle(ImGearDIB dib)
		{
			double angle = 0.0;
			if (dib is NBB)
			{
				NBB image = (NBB)dib;
				bool customPalette = false;
				if (image.Palette != null && (!image.Palette[0].IsGray((byte)0) || !image.Palette[1].IsGray((byte)White)))
				{
					customPalette = true;
				}
				ComputeSkewAngle(image, customPalette, out angle);

				if (Math.Abs(angle) > 89.0)
				{
					angle = 0.0;
				}
			}
			return angle;
		}

		/// <summary>
		/// Scans the whole image, with no aspect limit or size filter, and counts boxes whose
		/// truncated diagonal reaches minLength; a 30 by 40 box measures 50.
		/// </summary>
		internal static bool CountLongComponents(NBB image, bool customPalette, int minLength, out int count)
		{
			ComponentList list = default(ComponentList);
			count = 0;
			InitComponentList(ref list);
			if (!FindComponents(image, ref list, customPalette, false, MaxCountComponents))
			{
				count = 0;
				return false;
			}
			for (int i = 0; i < list.Count; i++)
			{
				ComponentBox box = list.Items[i];
				if (box.Left != Removed)
				{
					int length = (int)Math.Sqrt((double)((box.Right - box.Left) * (box.Right - box.Left) + (box.Bottom - box.Top) * (box.Bottom - box.Top)));
					if (length >= minLength)
					{
						count++;
					}
				}
			}
			ReleaseList(ref list);
			return true;
		}

		/// <summary>
		/// Rotates with a white one-channel 8-bit fill when the angle's magnitude lies between
		/// threshold and 89 degrees. When onlyIfSkewed is false it always rotates, even by 0.
		/// </summary>
		internal static void Deskew(ImGearRasterPage page, double threshold, ImGearRotationModes mode, bool onlyIfSkewed)
		{
			double angle = GetSkewAngle(page.DIB);
			if ((Math.Abs(angle) > threshold && Math.Abs(angle) < 89.0) || !onlyIfSkewed)
			{
				ImGearPixel imGearPixel = new ImGearPixel(1, 8);
				imGearPixel[0] = White;
				ImGearProcessing.Rotate(page, angle, mode, imGearPixel);
			}
		}

		private static void ComputeSkewAngle(NBB image, bool customPalette, out double angle)
		{
			ComponentList list = default(ComponentList);
			double primary = 0.0;
			double secondary = 0.0;
			double chosen = 0.0;
			int width = image.Width;
			int height = image.Height;
			angle = 0.0;
			InitComponentList(ref list);
			if (!FindComponents(image, ref list, customPalette, true, MaxSkewComponents))
			{
				angle = 0.0;
				return;
			}
			// foundCount is taken before filtering, so the snap below can tell whether the search
			// reached MaxSkewComponents.
			int foundCount = list.ActiveCount;
			FilterComponents(ref list);
			int keptCount = list.ActiveCount;
			// primary is the angle of the strongest single Hough cell; secondary is the angle with
			// the largest vote total over all distance bins.
			FindDominantAngles(ref list, 0.0, 180.0, CoarseStep, ref primary, ref secondary, width, height);
			bool usePrimary;
			// primary is used when the two differ by 80 degrees or more, or when at least
			// MinPrimaryComponents components remain; otherwise secondary is used.
			if (Math.Abs(primary - secondary) >= 80.0)
				usePrimary = true;
			else if (keptCount < MinPrimaryComponents)
				usePrimary = false;
			else
				usePrimary = true;
			chosen = (usePrimary ? primary : secondary);
			FindDominantAngles(ref list, chosen - 1.0, chosen + 1.0, FineStep, ref primary, ref secondary, width, height);
			chosen = (usePrimary ? primary : secondary);
			ReleaseList(ref list);
			// Angle 90 collects centres that share a y value, which is a level row, so skew is 90
			// minus the chosen angle: 91.5 gives -1.5.
			angle = 90.0 - chosen;
			// Take a 1000 by 1000 image with 10 kept components: area is 100000, spacing is 316
			// and tolerance is atan(316/2000), about 8.98 degrees. Angles under about 2.24 degrees
			// then become 0 unless the search was capped.
			double area = (double)(width * height) / (double)keptCount;
			int spacing = (int)(Math.Sqrt(area) + 0.5);
			double tolerance = Math.Atan((double)spacing / (double)(Math.Max(width, height) * 2)) * RadiansToDegrees;
			if (tolerance > 1.0 && Math.Abs(angle) < tolerance / 4.0 && foundCount < MaxSkewComponents)
			{
				angle = 0.0;
			}
			if (Math.Abs(angle) <= 0.1)
			{
				angle = 0.0;
			}
		}

		private static bool InitComponentList(ref ComponentList list)
		{
			list.Items = new ComponentBox[ListGrowth];
			if (list.Items == null)
			{
				return false;
			}
			list.Capacity = ListGrowth;
			list.Count = 0;
			list.ActiveCount = 0;
			return true;
		}

		private static bool InitRunList(ref ComponentList list)
		{
			list.Items = new ComponentBox[ListGrowth];
			list.Capacity = ListGrowth;
			list.Count = 0;
			list.ActiveCount = 0;
			return true;
		}

		private static void ReleaseList(ref ComponentList list)
		{
			list.Count = 0;
			list.Items = null;
		}

		/// <summary>
		/// When Items is full it grows by ListGrowth through UAB.K. The returned index serves as
		/// the component label in FindComponents.
		/// </summary>
		private static int AddComponent(ref ComponentList list, int left, int top, int right, int bottom)
		{
			if (list.Count >= list.Capacity)
			{
				ComponentBox[] items = (ComponentBox[])UAB.K(list.Items, list.Capacity + ListGrowth);
				list.Items = items;
				list.Capacity += ListGrowth;
			}
			list.Items[list.Count].Left = left;
			list.Items[list.Count].Top = top;
			list.Items[list.Count].Right = right;
			list.Items[list.Count].Bottom = bottom;
			list.Count++;
			list.ActiveCount++;
			return list.Count - 1;
		}

		/// <summary>
		/// Two run buffers swap roles each row. In a run buffer, Left and Top hold a run's first
		/// and last column and Right holds its label. Returns false when a buffer cannot be
		/// prepared or ExtendComponent refuses a label. Stopping at maxComponents still returns
		/// true.
		/// </summary>
		private static bool FindComponents(NBB image, ref ComponentList components, bool customPalette, bool limitAspect, int maxComponents)
		{
			int width = image.Width;
			int height = image.Height;
			ComponentList firstRuns = default(ComponentList);
			ComponentList secondRuns = default(ComponentList);
			if (!InitRunList(ref firstRuns) || !InitRunList(ref secondRuns))
			{
				return false;
			}
			if (!ResizeList(ref firstRuns, width) || !ResizeList(ref secondRuns, width))
			{
				return false;
			}
			// ComponentList is a struct, so these are copies whose Count is set per row, while
			// their Items arrays are shared.
			ComponentList current = firstRuns;
			ComponentList previous = secondRuns;
			int rowCount = height;
			int lastColumn = width - 1;
			// A page more than twice as tall as wide is scanned only for its first 2 * width rows.
			// One more than twice as wide keeps only runs starting before column 2 * height.
			if (limitAspect)
			{
				if (height > width)
				{
					if (height > 2 * width)
					{
						rowCount = Math.Min(height, 2 * width);
					}
				}
				else if (width > height && width > 2 * height)
				{
					lastColumn = Math.Min(width - 1, 2 * height);
				}
			}
			for (int row = 0; row < rowCount; row++)
			{
				ComponentList swap = current;
				current = previous;
				previous = swap;
				ComponentBox[] runs = current.Items;
				ComponentBox[] previousRuns = previous.Items;
				ReadRowRuns(ref current, image, row, lastColumn);
				int searchStart = 0;
				for (int run = 0; run < current.Count; run++)
				{
					int runStart = runs[run].Left;
					int runEnd = runs[run].Top;
					bool isNew = true;
					int label = -1;
					int previousCount = previous.Count;
					bool overlapped = false;
					for (int previousRun = searchStart; previousRun < previousCount; previousRun++)
					{
						int previousStart = previousRuns[previousRun].Left;
						int previousEnd = previousRuns[previousRun].Top;
						int previousLabel = previousRuns[previousRun].Right;
						// Widening the previous run by one column each way makes diagonal contact
						// count. Previous 10..12 and current 13..15 give overlap 13..13, so they
						// join.
						int overlapStart = Math.Max(previousStart - 1, runStart);
						int overlapEnd = Math.Min(previousEnd + 1, runEnd);
						if (overlapStart <= overlapEnd)
						{
							// The first touching run extends its component to this row. Each later
							// one with another label is merged into it, and the old label is
							// replaced in the rest of the previous row and earlier in the current
							// row.
							if (isNew)
							{
								if (!ExtendComponent(ref components, previousLabel, runStart, row, runEnd))
								{
									return false;
								}
								label = previousLabel;
								isNew = false;
								overlapped = true;
							}
							else if (previousLabel != label)
							{
								int mergedLabel = previousLabel;
								MergeComponents(ref components, label, previousLabel);
								for (int i = previousRun; i <= previousCount; i++)
								{
									if (previousRuns[i].Right == mergedLabel)
									{
										previousRuns[i].Right = label;
									}
								}
								for (int i = 0; i < run; i++)
								{
									if (runs[i].Right == mergedLabel)
									{
										runs[i].Right = label;
									}
								}
							}
						}
						else if (overlapped)
						{
							// Runs are ordered left to right, so the search ends at the first
							// non-touching run after an overlap. The next current run resumes one
							// run earlier.
							searchStart = previousRun - 1;
							break;
						}
					}
					if (isNew)
					{
						label = AddComponent(ref components, runStart, row, runEnd, row);
					}
					runs[run].Right = label;
				}
				// The scan stops once more than maxComponents components are active, keeping what
				// was found.
				if (components.ActiveCount > maxComponents)
				{
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// Sines and cosines are scaled by 65536, and every centre votes at each angle for the
		/// distance bin of x cos + y sin. peakAngle comes from the highest single cell. totalAngle
		/// comes from the angle whose cells holding more than one vote sum highest.
		/// </summary>
		private static void FindDominantAngles(ref ComponentList components, double startAngle, double endAngle, double step, ref double peakAngle, ref double totalAngle, int width, int height)
		{
			double scale = 65536.0;
			startAngle = Math.Max(0.0, startAngle);
			endAngle = Math.Min(180.0, endAngle);
			peakAngle = 0.0;
			// The count is truncated, so the end angle itself is not sampled; the coarse pass
			// covers 0 to 179.
			long angleCount = (long)(Math.Abs(endAngle - startAngle) / step);
			long[] sines = new long[angleCount];
			long[] cosines = new long[angleCount];
			for (long a = 0L; a < angleCount; a++)
			{
				double radians = (startAngle + a * step) * DegreesToRadians;
				sines[a] = (long)(Math.Sin(radians) * scale);
				cosines[a] = (long)(Math.Cos(radians) * scale);
			}
			// Distances are shifted by width so that the range -width to the diagonal maps from 0.
			// A 1000 by 800 image gives diagonal 1280, range 2280 and 427 bins.
			long diagonal = (long)Math.Sqrt((double)(width * width + height * height));
			long offset = (long)width;
			long range = offset + diagonal;
			long binCount = diagonal / HoughBinSize + 1L;
			long[] accumulator = new long[binCount * angleCount];
			long[] peaks = new long[binCount * 2L];
			long[] totals = new long[angleCount];
			for (long b = 0L; b < binCount; b++)
			{
				// Each bin starts with peak 3 and angle index angleCount, so only cells above 3
				// votes replace it. If no cell does, peakAngle becomes startAngle + angleCount *
				// step.
				peaks[b * 2L] = 3L;
				peaks[b * 2L + 1L] = angleCount;
			}
			for (long i = 0L; i < binCount * angleCount; i++)
			{
				accumulator[i] = 0L;
			}
			for (long a = 0L; a < angleCount; a++)
			{
				totals[a] = 0L;
			}
			// In that example, binScale is (426 / 2280) * 65536, truncated to 12244. Distance 1500
			// then falls in bin (1500 * 12244 + 32768) >> 16 = 280.
			long binScale = (long)((double)(binCount - 1L) / (double)range * scale);
			offset <<= 16;
			for (int i = 0; i < components.Count; i++)
			{
				if (components.Items[i].Left != Removed)
				{
					// After FilterComponents, Right and Bottom hold the centre.
					long x = (long)components.Items[i].Right;
					long y = (long)components.Items[i].Bottom;
					for (long a = 0L; a < angleCount; a++)
					{
						long distance = ((x * cosines[a] + y * sines[a] + offset) >> 16) & 65535L;
						long bin = ((distance * binScale + 32768L) >> 16) & 65535L;
						accumulator[a + angleCount * bin]++;
					}
				}
			}
			for (long b = 0L; b < binCount; b++)
			{
				long rowStart = b * angleCount;
				for (long a = 0L; a < angleCount; a++)
				{
					if (peaks[b * 2L] < accumulator[rowStart + a])
					{
						peaks[b * 2L] = accumulator[rowStart + a];
						peaks[b * 2L + 1L] = a;
					}
					if (accumulator[rowStart + a] > 1L)
					{
						totals[a] += accumulator[rowStart + a];
					}
				}
			}
			long bestPeak = 0L;
			long bestPeakAngle = 0L;
			long bestTotal = 0L;
			long bestTotalAngle = 0L;
			for (long b = 0L; b < binCount; b++)
			{
				if (bestPeak < peaks[b * 2L])
				{
					bestPeak = peaks[b * 2L];
					bestPeakAngle = peaks[b * 2L + 1L];
				}
			}
			for (long a = 0L; a < angleCount; a++)
			{
				if (bestTotal < totals[a])
				{
					bestTotal = totals[a];
					bestTotalAngle = a;
				}
			}
			totalAngle = startAngle + bestTotalAngle * step;
			peakAngle = startAngle + bestPeakAngle * step;
		}

		/// <summary>
		/// Rewrites each active box in place: Right and Bottom become its centre and Top its
		/// diagonal length, while Left stays the removal flag. It then keeps only lengths above 7
		/// that lie within half to twice the typical length.
		/// </summary>
		private static void FilterComponents(ref ComponentList list)
		{
			int maxLength = 0;
			int activeCount = 0;
			int modeBin = 1;
			for (int i = 0; i < list.Count; i++)
			{
				ComponentBox box = list.Items[i];
				if (box.Left != Removed)
				{
					list.Items[i].Right = (box.Right + box.Left) >> 1;
					list.Items[i].Bottom = (box.Bottom + box.Top) >> 1;
					ref ComponentBox item = ref list.Items[i];
					item.Top = (int)Math.Sqrt((double)((box.Right - box.Left) * (box.Right - box.Left) + (box.Bottom - box.Top) * (box.Bottom - box.Top)));
					maxLength = Math.Max(maxLength, list.Items[i].Top);
					activeCount++;
				}
			}
			list.ActiveCount = activeCount;
			int binCount = maxLength / HistogramBinSize + 1;
			int[] histogram = new int[binCount];
			for (int i = 0; i < binCount; i++)
			{
				histogram[i] = 0;
			}
			for (int i = 0; i < list.Count; i++)
			{
				ComponentBox box = list.Items[i];
				if (box.Left != Removed)
				{
					histogram[box.Top / HistogramBinSize]++;
				}
			}
			// The mode search never looks at bin 0 or the last bin; with fewer than 3 bins,
			// modeBin stays 1.
			for (int i = 1; i < binCount - 1; i++)
			{
				if (histogram[i] > histogram[modeBin])
				{
					modeBin = i;
				}
			}
			// typicalLength is the top of the mode bin. Mode bin 2 (lengths 20 to 29) gives 30,
			// which keeps lengths 15 to 60.
			int typicalLength = (modeBin + 1) * HistogramBinSize;
			activeCount = 0;
			for (int i = 0; i < list.Count; i++)
			{
				ComponentBox box = list.Items[i];
				if (box.Left != Removed)
				{
					if (box.Top > typicalLength << 1 || box.Top < typicalLength >> 1 || box.Top <= 7)
					{
						list.Items[i].Left = Removed;
					}
					else
					{
						activeCount++;
					}
				}
			}
			list.ActiveCount = activeCount;
		}

		/// <summary>
		/// Rows are scanned downward, so the current row becomes the new bottom. Fails for an
		/// out-of-range or removed index.
		/// </summary>
		private static bool ExtendComponent(ref ComponentList list, int index, int left, int row, int right)
		{
			if (index >= list.Count || list.Items[index].Left == Removed)
			{
				return false;
			}
			list.Items[index].Right = Math.Max(right, list.Items[index].Right);
			ref ComponentBox box = ref list.Items[index];
			box.Left = Math.Min(left, list.Items[index].Left);
			list.Items[index].Bottom = row;
			return true;
		}

		/// <summary>
		/// Target becomes the union of both boxes, and source is marked Removed.
		/// </summary>
		private static bool MergeComponents(ref ComponentList list, int target, int source)
		{
			if (target >= list.Count || source >= list.Count)
			{
				return false;
			}
			list.Items[target].Left = Math.Min(list.Items[target].Left, list.Items[source].Left);
			list.Items[target].Top = Math.Min(list.Items[target].Top, list.Items[source].Top);
			list.Items[target].Right = Math.Max(list.Items[target].Right, list.Items[source].Right);
			list.Items[target].Bottom = Math.Max(list.Items[target].Bottom, list.Items[source].Bottom);
			list.ActiveCount--;
			list.Items[source].Left = Removed;
			return true;
		}

		private static bool ResizeList(ref ComponentList list, int capacity)
		{
			list.Items = (ComponentBox[])UAB.K(list.Items, capacity);
			list.Capacity = capacity;
			return true;
		}

		/// <summary>
		/// Element 0 holds the entry count, and transitions follow from element 1. Each pair gives
		/// one run, from the first transition up to one before the second. Reading stops past entry
		/// rowRuns[0] - 4 or at a run starting at or beyond lastColumn.
		/// </summary>
		private static bool ReadRowRuns(ref ComponentList runs, NBB image, int row, int lastColumn)
		{
			int count = 0;
			int height = image.Height;
			if (row > height)
			{
				return false;
			}
			int[] rowRuns = image.D[row];
			if (rowRuns == null)
			{
				return false;
			}
			int end = rowRuns[0] - 4;
			int position = 1;
			while (position <= end && rowRuns[position] < lastColumn)
			{
				runs.Items[count].Left = rowRuns[position];
				++position;
				runs.Items[count].Top = rowRuns[position] - 1;
				++position;
				count++;
			}
			runs.Count = count;
			return true;
		}

		/// <summary>
		/// As a run: first column, last column and label in Left, Top and Right. As a component: a
		/// bounding box, until FilterComponents stores its centre in Right and Bottom and its
		/// length in Top.
		/// </summary>
		private struct ComponentBox
		{
			public int Left;

			public int Top;

			public int Right;

			public int Bottom;
		}

		/// <summary>
		/// Capacity is the length of Items, Count the number of slots used, and ActiveCount the
		/// number of entries not marked Removed.
		/// </summary>
		private struct ComponentList
		{
			public int Capacity;

			public int Count;

			public int ActiveCount;

			public ComponentBox[] Items;
		}
	}
}
