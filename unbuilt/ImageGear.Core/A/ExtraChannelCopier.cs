/*
 * Base for copiers of extra channels in interleaved pixels, holding each side's channel count and
 * extra start.
 */
namespace A {
    using ImageGear.Core;
    internal abstract class ExtraChannelCopier {
        /// <summary>
        /// Subclasses compare extra starts against this value; ArrayExtraChannelCopier copies
        /// nothing when either start equals it.
        /// </summary>
        protected static readonly int NoChannel = -1;
        protected int SourceChannels;
        protected int TargetChannels;
        public abstract void Copy(ImGearArrayRef source, ImGearArrayRef target, int count);
        protected int SourceExtraStart = NoChannel;
        protected int TargetExtraStart = NoChannel;
        public ExtraChannelCopier(ImGearColorSpace source, int sourceChannels, ImGearColorSpace target, int targetChannels) {
            SourceExtraStart = source.ExtraStartIndex;
            SourceChannels = sourceChannels;
            TargetExtraStart = target.ExtraStartIndex;
            TargetChannels = targetChannels;
        }
    }
}
