/*
 * Holds the window size and anchor for the Gaussian option. Unless the full constructor or the
 * setters change them, the window is 3 by 3 and both center coordinates are -1. Every value is
 * stored exactly as given, with no range checks.
 */
namespace Drarivan.ScanFixXpressSdk {
    public class FilterGaussianOptions : EnhancementOption {
        private int FilterWidth = 3;
        private int FilterHeight = 3;
        private int FilterCenterX = -1;
        private int FilterCenterY = -1;

        public FilterGaussianOptions() { }

        /// <summary>
        /// Height comes before width here, the reverse of the field order, so swapped arguments
        /// silently swap the window's dimensions.
        /// </summary>
        public FilterGaussianOptions(int height, int width, int centerX, int centerY) {
            FilterHeight = height;
            FilterWidth = width;
            FilterCenterX = centerX;
            FilterCenterY = centerY;
        }

        public int Height {
            get { return FilterHeight; }
            set { FilterHeight = value; }
        }

        public int Width {
            get { return FilterWidth; }
            set { FilterWidth = value; }
        }

        public int CenterX {
            get { return FilterCenterX; }
            set { FilterCenterX = value; }
        }

        public int CenterY {
            get { return FilterCenterY; }
            set { FilterCenterY = value; }
        }
    }
}
