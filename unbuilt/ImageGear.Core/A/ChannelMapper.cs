/*
 * Converts interleaved pixel values channel by channel between byte, short and int arrays, using
 * one HR per channel built from that channel's source and target depth. Map sends each value
 * through its channel's E, and Unmap sends it through its channel's F. Every overload walks the
 * same layout: count pixels of ChannelCount consecutive values, with the channel index cycling
 * from 0 to ChannelCount-1. Values read from short and int arrays are widened as unsigned, and
 * results are cut down to the target array's element type.
 */
namespace A {
    internal sealed class ChannelMapper {
        /// <summary>
        /// targetDepths is indexed by source channel, so it needs at least as many entries as
        /// sourceDepths; any extra target entries are ignored. The channel count is fixed here and
        /// follows sourceDepths.Length.
        /// </summary>
        public ChannelMapper(int[] sourceDepths, int[] targetDepths) {
            this.mappers = new HR[sourceDepths.Length];
            for (int channel = 0; channel < sourceDepths.Length; channel++) {
                this.mappers[channel] = HR.G(sourceDepths[channel], targetDepths[channel]);
            }
        }
        /// <summary>
        /// Holds one entry per channel, in pixel order; its length is the number of values each
        /// pixel consumes and produces.
        /// </summary>
        private HR[] mappers;
        public int ChannelCount {
            get {
                return this.mappers.Length;
            }
        }
        /// <summary>
        /// Reads and writes count * ChannelCount values from the given offsets. For 3 channels and
        /// count 2, source[o..o+5] maps to target[t..t+5], with channels 0,1,2,0,1,2. A count of 0
        /// does nothing; count must not be negative, because the loop stops only on reaching 0.
        /// </summary>
        public void Map(byte[] source, int sourceOffset, byte[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].E(source[sourceOffset++]);
                }
            }
        }
        /// <summary>
        /// Casting through (ushort) before (short) keeps results from 32768 to 65535 as their bit
        /// pattern in the default unchecked context. For example, 65535 is stored as -1, and the
        /// overloads that read shorts turn it back into 65535.
        /// </summary>
        public void Map(byte[] source, int sourceOffset, short[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].E(source[sourceOffset++]);
                }
            }
        }
        public void Map(byte[] source, int sourceOffset, int[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].E(source[sourceOffset++]);
                }
            }
        }
        /// <summary>
        /// Short sources are read through (ushort), so a stored -1 reaches E as 65535 rather than
        /// as a negative number.
        /// </summary>
        public void Map(short[] source, int sourceOffset, byte[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].E((ushort)source[sourceOffset++]);
                }
            }
        }
        public void Map(short[] source, int sourceOffset, short[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].E((ushort)source[sourceOffset++]);
                }
            }
        }
        public void Map(short[] source, int sourceOffset, int[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].E((ushort)source[sourceOffset++]);
                }
            }
        }
        /// <summary>
        /// Int sources are read through (uint), so negative ints reach E as values of 2^31 and
        /// above; for example, -1 arrives as 4294967295.
        /// </summary>
        public void Map(int[] source, int sourceOffset, byte[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].E((uint)source[sourceOffset++]);
                }
            }
        }
        public void Map(int[] source, int sourceOffset, short[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].E((uint)source[sourceOffset++]);
                }
            }
        }
        public void Map(int[] source, int sourceOffset, int[] target, int targetOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].E((uint)source[sourceOffset++]);
                }
            }
        }
        /// <summary>
        /// Unmap takes the target array first and the source array fourth, the reverse of Map, and
        /// applies each channel's F instead of E. Its layout, counts and casts follow the matching
        /// Map overload.
        /// </summary>
        public void Unmap(byte[] target, int targetOffset, byte[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].F(source[sourceOffset++]);
                }
            }
        }
        public void Unmap(short[] target, int targetOffset, byte[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].F(source[sourceOffset++]);
                }
            }
        }
        public void Unmap(int[] target, int targetOffset, byte[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].F(source[sourceOffset++]);
                }
            }
        }
        public void Unmap(byte[] target, int targetOffset, short[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].F((ushort)source[sourceOffset++]);
                }
            }
        }
        public void Unmap(short[] target, int targetOffset, short[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].F((ushort)source[sourceOffset++]);
                }
            }
        }
        public void Unmap(int[] target, int targetOffset, short[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].F((ushort)source[sourceOffset++]);
                }
            }
        }
        public void Unmap(byte[] target, int targetOffset, int[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (byte)this.mappers[channel].F((uint)source[sourceOffset++]);
                }
            }
        }
        public void Unmap(short[] target, int targetOffset, int[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (short)(ushort)this.mappers[channel].F((uint)source[sourceOffset++]);
                }
            }
        }
        /// <summary>
        /// Both offsets advance by one per value, so both arrays must hold count * ChannelCount
        /// elements past their offsets.
        /// </summary>
        public void Unmap(int[] target, int targetOffset, int[] source, int sourceOffset, int count) {
            while (count-- != 0) {
                for (int channel = 0; channel < this.mappers.Length; channel++) {
                    target[targetOffset++] = (int)this.mappers[channel].F((uint)source[sourceOffset++]);
                }
            }
        }
    }
}
