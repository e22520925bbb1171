/*
 * Holds a two-dimensional grid of integer weights along with a center point, a divisor and an
 * offset. The center, divisor, offset and grid are read-write properties, while Height and Width
 * are read from the grid itself. The public constructors store whatever they are given. The
 * internal constructor instead copies a flat block of unmanaged ints, laid out row by row, into a
 * new grid.
 */
using System;

namespace Drarivan.ScanFixXpressSdk {
    public class FilterCustomOptions : EnhancementOption {
        private int FilterCenterX;
        private int FilterCenterY;
        private int FilterDivisor;
        private int FilterOffset;
        private int[,] weights;

        public FilterCustomOptions() { }

        public FilterCustomOptions(int[,] weights, int centerX, int centerY, int divisor, int offset) {
            FilterCenterX = centerX;
            FilterCenterY = centerY;
            FilterDivisor = divisor;
            FilterOffset = offset;
            // The caller's array is stored by reference, not copied, so later edits to it are seen
            // through Weights, Height and Width.
            this.weights = weights;
        }

        /// <summary>
        /// The unmanaged block must hold wHeight times wWidth ints in row-major order. If either
        /// dimension is zero or the pointer is IntPtr.Zero, the scalar settings are still stored
        /// but weights stays null.
        /// </summary>
        internal FilterCustomOptions(int wHeight, int wWidth, int centerX, int centerY,
         int divisor, int offset, ref IntPtr pWeights) {
            FilterCenterX = centerX;
            FilterCenterY = centerY;
            FilterDivisor = divisor;
            FilterOffset = offset;
            if (wHeight != 0) {
                if (wWidth != 0) {
                    if (pWeights != IntPtr.Zero) {
                        weights = new int[wHeight, wWidth];
                        int iSize = wHeight * wWidth;
                        int[] iWeights = new int[iSize];
                        // Marshal.Copy fills a flat buffer in one call, and the nested loop then
                        // spreads it over the grid. For example, with width 3, flat index 4 lands
                        // at row 1, column 1.
                        System.Runtime.InteropServices.Marshal.Copy(pWeights, iWeights, 0, iSize);
                        int k = 0;
                        for (int i = 0; i < wHeight; i++) {
                            for (int j = 0; j < wWidth; j++) {
                                weights[i, j] = iWeights[k];
                                k++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Height is dimension 0 (rows) and Width is dimension 1 (columns) of the grid. Both
        /// dereference weights, so the grid must be set first.
        /// </summary>
        public int Height {
            get { return weights.GetLength(0); }
        }

        public int Width {
            get { return weights.GetLength(1); }
        }

        public int CenterX {
            get { return FilterCenterX; }
            set { FilterCenterX = value; }
        }

        public int CenterY {
            get { return FilterCenterY; }
            set { FilterCenterY = value; }
        }

        public int Divisor {
            get { return FilterDivisor; }
            set { FilterDivisor = value; }
        }

        public int Offset {
            get { return FilterOffset; }
            set { FilterOffset = value; }
        }

        /// <summary>
        /// Assigning a new array makes Height and Width report its dimensions at once.
        /// </summary>
        public int[,] Weights {
            get { return weights; }
            set { weights = value; }
        }
    }
}
