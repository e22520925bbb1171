/*
 * Copies the channels that start at each side's ExtraStartIndex from one interleaved array to
 * another, pixel by pixel, and leaves every other target element alone. Create runs
 * FormatValidator on the working format before it builds a copier.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal class ArrayExtraChannelCopier : ExtraChannelCopier {
        protected ArrayExtraChannelCopier(ImGearColorSpace source, int sourceChannels, ImGearColorSpace target, int targetChannels) : base(source, sourceChannels, target, targetChannels) {
        }
        public override void Copy(ImGearArrayRef source, ImGearArrayRef target, int count) {
            // Nothing is copied unless both sides have an extra start, so either start at
            // NoChannel makes this a no-op. Example: 4 source channels with extras from 3, and 2
            // target channels with extras from 1, copy min(1, 1) = 1 element per pixel; the source
            // index then steps by 4 and the target index by 2.
            if (ExtraChannelCopier.NoChannel != SourceExtraStart) {
                if (ExtraChannelCopier.NoChannel != TargetExtraStart) {
                    int sourceIndex = source.Offset + SourceExtraStart;
                    int targetIndex = target.Offset + TargetExtraStart;
                    int length = Math.Min(SourceChannels - SourceExtraStart, TargetChannels - TargetExtraStart);
                    while (count-- != 0) {
                        Array.Copy(source.Content, sourceIndex, target.Content, targetIndex, length);
                        sourceIndex += SourceChannels;
                        targetIndex += TargetChannels;
                    }
                }
            }
        }
        public static ArrayExtraChannelCopier Create(PixelConverter.WorkingFormat format, ImGearColorSpace source, int sourceChannels, ImGearColorSpace target, int targetChannels) {
            FormatValidator.Validate(format);
            return new ArrayExtraChannelCopier(source, sourceChannels, target, targetChannels);
        }
    }
}
