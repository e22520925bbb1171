/*
 * Carries a single FilterDirection setting, read and written through Direction. The parameterless
 * constructor leaves it at the enum's zero value.
 */
namespace Drarivan.ScanFixXpressSdk {
    public class FilterPrewittOptions : EnhancementOption {
        private FilterDirection FilterDirection;

        public FilterPrewittOptions() { }

        public FilterPrewittOptions(FilterDirection direction) {
            FilterDirection = direction;
        }

        public FilterDirection Direction {
            get { return FilterDirection; }
            set { FilterDirection = value; }
        }
    }
}
