using ImageGear.Core;
using System.Collections.Generic;
using System;


namespace A {
	internal abstract class PS {
		//---------------------------------------------------------------------
		// Change a pixel value from one color space to another
		//---------------------------------------------------------------------
		// Reads from src[srcIndex] and stores into dst[dstIndex]
		public abstract void S(byte[] src, /*index*/ int srcIndex, byte[] dst, /*index*/ int dstIndex);

		//---------------------------------------------------------------------
		// Cache options and raw data before invoking the above conversion function
		//---------------------------------------------------------------------
		protected int A = -1;
		protected int B = -1;
		/// <summary>
		/// F marks routines built through the signed table in RS; the lookups never hand one kind
		/// out for the other.
		/// </summary>
		public PS(ImageGear.Core.ImGearColorSpaceIDs colorSpace, bool isSigned) {
			E = colorSpace;
			F = isSigned;
		}
		public virtual void Q(int value) {
			this.A = value;
		}
		public virtual void R(byte[] pixels, /*index*/ int offset, int channel, int line) {
		}
		/// <summary>
		/// Positions the reader at the start of the given line.
		/// </summary>
		public virtual void R(ZT reader, /*index*/ int offset, int stride, int channel, int line) {
			reader.W(offset + line * stride);
		}
		protected int C;
		protected int D;

		//---------------------------------------------------------------------
		// Color space information
		//---------------------------------------------------------------------
		// Color space value
		protected ImageGear.Core.ImGearColorSpaceIDs E;
		// Routine creation scheme
		protected bool F;
		// Background color
		public ImageGear.Core.IImGearRGBQuad G;

		//---------------------------------------------------------------------
		// Returns the routine for the given color space. It may reuse the ones
		//  specified in the list.
		//---------------------------------------------------------------------

		public static PS T(ImageGear.Core.ImGearColorSpaceIDs colorSpace, List<PS> cache) {
			if (cache != null) {
				foreach (PS routine in cache) {
					// Only signed routines with variant 0 are reused here.
					if (routine.E == colorSpace && 0 == routine.C && routine.F) {
						return routine;
					}
				}
			}
			PS created = RS.W(colorSpace);
			if (null != created && null != cache) {
				cache.Add(created);
			}
			return created;
		}

		// Returns the routine for the given color space and profile.  May reuse the given list.
		public static PS U(ImageGear.Core.ImGearColorSpaceIDs colorSpace, ImageGear.Core.ImGearColorProfile profile, int variant, int channelCount, List<PS> cache) {
			if (cache != null) {
				foreach (PS routine in cache) {
					// Profile routines match on profile, channel count and variant, whatever their
					// color space.
					if (null != profile && routine is HT) {
						if (!(routine as HT).AB(profile) || routine.D != channelCount || routine.C != variant || routine.F) {
							continue;
						}
						return routine;
					}
					if (routine.E == colorSpace && routine.D == channelCount && routine.C == variant && !routine.F) {
						return routine;
					}
				}
			}
			PS created = QS.W(colorSpace, profile);
			if (null != created) {
				if (null != cache) {
					cache.Add(created);
				}
				// Variant and channel count are stamped after creation so later lookups in the
				// list can match them.
				created.C = variant;
				created.D = channelCount;
			}
			return created;
		}

		public static PS U(ImageGear.Core.ImGearColorSpaceIDs colorSpace, int variant, int channelCount, List<PS> cache) {
			if (cache != null) {
				foreach (PS routine in cache) {
					if (routine.E == colorSpace && routine.D == channelCount && routine.C == variant && !routine.F) {
						return routine;
					}
				}
			}
			PS created = QS.W(colorSpace);
			if (null != created) {
				if (null != cache) {
					cache.Add(created);
				}
				created.C = variant;
				created.D = channelCount;
			}
			return created;
		}

		public static PS U(ImageGear.Core.ImGearColorSpaceIDs colorSpace, List<PS> cache) {
			if (cache != null) {
				foreach (PS routine in cache) {
					if (routine.E == colorSpace && 0 == routine.C && !routine.F) {
						return routine;
					}
				}
			}
			PS created = QS.W(colorSpace);
			if (null != created) {
				if (null != cache) {
					cache.Add(created);
				}
			}
			return created;
		}

		//---------------------------------------------------------------------
		//  Assign a value and make sure the value is within the limits
		//---------------------------------------------------------------------

		protected byte V(int value) {
			// Clamps into 0..255 before narrowing, so out of range values saturate instead of
			// wrapping.
			return (byte) Math.Max(0, Math.Min(255, value));
		}
		//  Assign a value and make sure the value is within the limits
		protected byte V(uint value) {
			return (byte) Math.Max(0, Math.Min(255, value));
		}
		//  Assign a value and make sure the value is within the limits
		protected byte V(double value) {
			return (byte) Math.Max(0, Math.Min(255, value));
		}
	}
}
