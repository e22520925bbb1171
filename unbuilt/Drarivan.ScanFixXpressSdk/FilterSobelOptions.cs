/*
 * Holds one FilterDirection value exposed through Direction. Without the direction constructor it
 * keeps the enum's default zero value.
 */
namespace Drarivan.ScanFixXpressSdk {
    public class FilterSobelOptions : EnhancementOption {
        private FilterDirection FilterDirection;

        public FilterSobelOptions() { }

        public FilterSobelOptions(FilterDirection direction) {
            FilterDirection = direction;
        }

        public FilterDirection Direction {
            get { return FilterDirection; }
            set { FilterDirection = value; }
        }
    }
}
