/*
 * Declares an option type that adds no fields, properties or behavior to EnhancementOption.
 */
namespace Drarivan.ScanFixXpressSdk {
    public class FilterLaplacianOptions : EnhancementOption {
        public FilterLaplacianOptions() { }
    }
}
