/*
 * Processes a span of a DIB, selected by start and count, for the context and index given.
 */
using ImageGear.Core;

namespace ImageGear.Internal {
    internal interface IRasterProcessor {
        /// <summary>
        /// includeAlpha and includeExtra choose which channel groups Process handles, and reverse
        /// sets the direction.
        /// </summary>
        void Process(WDB context, int index, ImGearDIB dib, int start, int count, bool includeAlpha, bool includeExtra, bool reverse);
        /// <summary>
        /// The methods below each handle one fixed group, or all groups, with no flags.
        /// </summary>
        void ProcessColor(WDB context, int index, ImGearDIB dib, int start, int count);
        void ProcessAlpha(WDB context, int index, ImGearDIB dib, int start, int count);
        void ProcessExtra(WDB context, int index, ImGearDIB dib, int start, int count);
        void ProcessAll(WDB context, int index, ImGearDIB dib, int start, int count);
    }
}
