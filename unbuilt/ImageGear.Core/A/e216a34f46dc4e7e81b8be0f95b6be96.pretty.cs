/*
 * Merges a mask bitmap into a copy of a source bitmap, working directly on their run-length rows.
 * A clips both rectangles to a common size and looks up the merge rule. For each covered row it
 * then walks a RunCursor over the source and one over the mask in step, combines their values span
 * by span, and feeds the spans to a RunWriter that rebuilds the row. Runs to the left and right of
 * the rectangle are carried over from the source.
 */
using System;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	internal sealed class UJ
	{
		private UJ()
		{
		}

		public static ImGearDIB A(NBB source, ImGearRectangle sourceRect, NBB mask, ImGearRectangle maskRect, ImGearMergeModes mergeMode)
		{
			IX.A(source, ref sourceRect);
			IX.A(mask, ref maskRect);
			// Right and Bottom are inclusive, so Left 10 with widths 20 and 15 gives Right 24.
			// This also keeps the mask span at least as wide as the source span.
			sourceRect.Right = sourceRect.Left - 1 + Math.Min(sourceRect.Width, maskRect.Width);
			sourceRect.Bottom = sourceRect.Top - 1 + Math.Min(sourceRect.Height, maskRect.Height);
			UJ.MergeOperation operation = UJ.MergeOperation.FromMode(mergeMode);
			// Modes whose table slot was never filled come back as null and are reported as an
			// invalid mergeMode.
			if (operation == null)
			{
				ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, "mergeMode", (int)mergeMode);
			}
			NBB result = new NBB(source.Width, source.Height, source.ColorSpace, true);
			ImGearDIB.N(result, source);
			int[] rowBuffer = HDB.O(source.Width);
			int[] emptySourceRow = HDB.M(source.Width);
			int[] emptyMaskRow = HDB.M(mask.Width);
			IX.B(result, source, sourceRect);
			int sourceRow = sourceRect.Top;
			int maskRow = maskRect.Top;
			while (sourceRow <= sourceRect.Bottom)
			{
				int[] sourceRuns = source.D[sourceRow];
				int[] maskRuns = mask.D[maskRow];
				// When HDB.I holds for a row, the preallocated row from HDB.M is walked in its
				// place.
				if (HDB.I(sourceRuns))
				{
					sourceRuns = emptySourceRow;
				}
				if (HDB.I(maskRuns))
				{
					maskRuns = emptyMaskRow;
				}
				UJ.RunCursor sourceCursor = new UJ.RunCursor(sourceRuns, sourceRect.Left, sourceRect.Right);
				UJ.RunCursor maskCursor = new UJ.RunCursor(maskRuns, maskRect.Left, maskRect.Right);
				UJ.RunWriter writer = new UJ.RunWriter(rowBuffer, sourceRuns, sourceRect.Left);
				while (sourceCursor.HasMore())
				{
					// Each step covers the longest span in which neither operand changes. Because
					// the mask span is at least as wide, the mask cursor does not run out before
					// the source cursor does.
					int length = Math.Min(sourceCursor.Available, maskCursor.Available);
					int value = operation.Combine(sourceCursor.Value, maskCursor.Value);
					sourceCursor.Advance(length);
					maskCursor.Advance(length);
					writer.Append(length, value);
				}
				// Widening End lets CopyRest carry the source runs to the right of the rectangle
				// into the output.
				sourceCursor.End = source.Width;
				writer.CopyRest(sourceCursor);
				writer.Finish(source.Width);
				result.D[sourceRow] = HDB.P(rowBuffer);
				sourceRow++;
				maskRow++;
			}
			return result;
		}

		private struct RunCursor
		{
			public RunCursor(int[] runs, int start, int end)
			{
				this.runs = runs;
				this.end = end;
				this.index = 1;
				// Skips runs that end at or before start, so the cursor begins inside the run that
				// holds start.
				while (start >= this.runs[this.index])
				{
					this.index++;
				}
				this.currentValue = NBB.V(this.index);
				this.position = start;
				this.runEnd = this.runs[this.index];
			}

			public int Value
			{
				get
				{
					return this.currentValue;
				}
			}

			public int Remaining
			{
				get
				{
					return this.runEnd - this.position;
				}
			}

			public int Available
			{
				get
				{
					// Available is Remaining clipped to the inclusive end: position 20, runEnd 30
					// and end 24 give 5.
					if (this.position > this.end)
					{
						return 0;
					}
					return Math.Min(this.runEnd, this.end + 1) - this.position;
				}
			}

			public int End
			{
				get
				{
					return this.end;
				}
				set
				{
					this.end = value;
				}
			}

			public bool HasMore()
			{
				return this.position <= this.end;
			}

			public void Advance(int length)
			{
				int currentRunEnd = this.runEnd;
				int newPosition;
				this.position = newPosition = this.position + length;
				// A step never goes past the current run, so moving at most one run per call is
				// enough. The bound check keeps the last run current at the end of the row.
				if (currentRunEnd <= newPosition)
				{
					if (this.index + 1 < this.runs.Length)
					{
						this.index++;
						this.runEnd = this.runs[this.index];
						this.currentValue = NBB.V(this.index);
					}
				}
			}

			private int[] runs;

			private int end;

			private int index;

			private int position;

			private int runEnd;

			private int currentValue;
		}

		private struct RunWriter
		{
			public RunWriter(int[] output, int[] sourceRuns, int start)
			{
				this.output = output;
				this.index = 1;
				// Copies the source boundaries to the left of start, so runs before the rectangle
				// stay as they were, and then opens the current run at start.
				while (start > sourceRuns[this.index])
				{
					this.output[this.index] = sourceRuns[this.index];
					this.index++;
				}
				this.currentValue = NBB.V(this.index);
				this.output[this.index] = start;
			}

			public void Append(int length, int value)
			{
				if (0 < length)
				{
					// A span with the current value lengthens the open run, and another value
					// opens the next run. An open run ending at 10 goes to 15 after Append(5,
					// same), and Append(3, other) then adds a boundary at 18.
					if (value == this.currentValue)
					{
						this.output[this.index] += length;
						return;
					}
					this.output[this.index + 1] = this.output[this.index] + length;
					this.index++;
					this.currentValue = NBB.V(this.index);
				}
			}

			public void CopyRest(UJ.RunCursor cursor)
			{
				// Uses Remaining rather than Available, so whole runs are copied. The cursor is a
				// struct copy, so the caller's cursor does not move.
				while (cursor.HasMore())
				{
					int length = cursor.Remaining;
					this.Append(length, cursor.Value);
					cursor.Advance(length);
					// Once the position reaches the width, HasMore still holds because End is
					// inclusive and the steps have length zero, so this break ends the loop.
					if (length == 0)
					{
						break;
					}
				}
			}

			public void Finish(int width)
			{
				// Writes three width entries and puts the entry count in slot 0, the same row
				// ending JJ.Q writes, then drops the output array.
				this.output[this.index++] = width;
				this.output[this.index++] = width;
				this.output[this.index++] = width;
				this.output[0] = this.index;
				this.output = null;
			}

			private int[] output;

			private int index;

			private int currentValue;
		}

		/// <summary>
		/// Each combine rule returns NBB.B when the bitwise result is zero or negative and NBB.A
		/// otherwise.
		/// </summary>
		private abstract class MergeOperation
		{
			static MergeOperation()
			{
				// The table has a slot for each ImGearMergeModes value. Some slots share one
				// instance, and slots left unset stay null.
				operations = new UJ.MergeOperation[Enum.GetValues(typeof(ImGearMergeModes)).Length];
				operations[9] = new UJ.MergeOperation.SecondOperand();
				operations[6] = new UJ.MergeOperation.XorOperation();
				operations[7] = (operations[0] = (operations[5] = new UJ.MergeOperation.OrOperation()));
				operations[2] = (operations[4] = new UJ.MergeOperation.AndOperation());
				operations[1] = new UJ.MergeOperation.AndNotOperation();
				operations[3] = new UJ.MergeOperation.OrNotOperation();
			}

			protected MergeOperation()
			{
			}

			public abstract int Combine(int first, int second);

			public static UJ.MergeOperation FromMode(ImGearMergeModes mode)
			{
				return UJ.MergeOperation.operations[(int)mode];
			}

			private static UJ.MergeOperation[] operations;

			private class FirstOperand : UJ.MergeOperation
			{
				public FirstOperand()
				{
				}

				public override int Combine(int first, int second)
				{
					return first;
				}
			}

			private class SecondOperand : UJ.MergeOperation
			{
				public SecondOperand()
				{
				}

				public override int Combine(int first, int second)
				{
					return second;
				}
			}

			private class OrOperation : UJ.MergeOperation
			{
				public OrOperation()
				{
				}

				public override int Combine(int first, int second)
				{
					if (0 >= (first | second))
					{
						return NBB.B;
					}
					return NBB.A;
				}
			}

			private class AndOperation : UJ.MergeOperation
			{
				public AndOperation()
				{
				}

				public override int Combine(int first, int second)
				{
					if (0 >= (first & second))
					{
						return NBB.B;
					}
					return NBB.A;
				}
			}

			private class AndNotOperation : UJ.MergeOperation
			{
				public AndNotOperation()
				{
				}

				public override int Combine(int first, int second)
				{
					if (0 >= (first & ~second))
					{
						return NBB.B;
					}
					return NBB.A;
				}
			}

			private class OrNotOperation : UJ.MergeOperation
			{
				public OrNotOperation()
				{
				}

				public static UJ.MergeOperation Instance = new UJ.MergeOperation.OrNotOperation();

				public override int Combine(int first, int second)
				{
					if (0 >= (first | ~second))
					{
						return NBB.B;
					}
					return NBB.A;
				}
			}

			private class XorOperation : UJ.MergeOperation
			{
				public XorOperation()
				{
				}

				public static UJ.MergeOperation Instance = new UJ.MergeOperation.XorOperation();

				public override int Combine(int first, int second)
				{
					if (0 >= (first ^ second))
					{
						return NBB.B;
					}
					return NBB.A;
				}
			}
		}
	}
}
