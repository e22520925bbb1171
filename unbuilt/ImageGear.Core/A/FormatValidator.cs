/*
 * Accepts a working format only if its storage type is one of three HDB.GDB values.
 */
namespace A {
    internal sealed class FormatValidator {
        public FormatValidator() {
        }
        private static readonly HDB.GDB[] SupportedStorageTypes = new HDB.GDB[]{HDB.GDB.B, HDB.GDB.C, HDB.GDB.D};
        public static void Validate(PixelConverter.WorkingFormat format) {
            bool supported = false;
            foreach (HDB.GDB storageType in FormatValidator.SupportedStorageTypes) {
                // The assignment inside the test keeps the last comparison, so supported ends
                // false when no type matches.
                if (supported = storageType == format.StorageType) {
                    break;
                }
            }
            LDB.C(supported, UFB.B(1543));
        }
    }
}
