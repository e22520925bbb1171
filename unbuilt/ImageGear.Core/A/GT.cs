/*
 * Turns a pixel's extra channels, stored after its main channels, into a tint over an already
 * converted RGB pixel. The constructor resolves once, for each extra channel, an RGB blend color,
 * an opacity and a visibility flag. F then runs per pixel and blends each visible channel's color
 * into dst in channel order, so later channels are mixed over the result of earlier ones. A
 * channel whose color cannot be resolved stays invisible and is skipped.
 */
using ImageGear.Core;

namespace A {
	//----------------------------------------------------------------------
	//  Extra channel blending supporting special effects
	//----------------------------------------------------------------------
	internal class GT {
		private int mainChannelCount;                   //  main channel count
		private int extraChannelCount;                  //  extra channel count
		private ImageGear.Core.ImGearRGBQuad[] blendColors;  //  main RGB info for each extra channel
		private bool[] visible;                         //  visible for each extra channel
		private int[] opacity;                          //  opacity [0..100]

		public GT(int mainChannelCount, ImageGear.Core.ImGearExtraChannelInfo[] extraChannels, ImageGear.Core.ImGearDisplayChannels displayChannels, IS.ES layerInfo) {
			this.mainChannelCount = mainChannelCount;
			// With no extra channels the arrays stay null, and F's loop runs zero times.
			if (null == extraChannels) {
				this.extraChannelCount = 0;
			} else {
				this.extraChannelCount = extraChannels.GetLength(0);

				this.blendColors = new ImageGear.Core.ImGearRGBQuad[this.extraChannelCount];
				this.visible = new bool[this.extraChannelCount];
				opacity = new int[this.extraChannelCount];

				for (int i = 0; i < this.extraChannelCount; ++i) {
					// Starts hidden, so a channel that is neither a color nor a spot channel, or
					// whose spot color is unknown, is never blended.
					this.visible[i] = false;
					ImageGear.Core.ImGearPixel lcpSampleC = null;
					ImageGear.Core.ImGearColorSpace csSampleC = new ImageGear.Core.ImGearColorSpace(ImageGear.Core.ImGearColorSpaceIDs.Ex);

					if (extraChannels[i] is ImageGear.Core.ImGearColorChannelInfo) {
						lcpSampleC = (extraChannels[i] as ImageGear.Core.ImGearColorChannelInfo).GetColorValueCopy8();
						csSampleC = (extraChannels[i] as ImageGear.Core.ImGearColorChannelInfo).ColorSpace;
						opacity[i] = (extraChannels[i] as ImageGear.Core.ImGearColorChannelInfo).Opacity;
					} else if (extraChannels[i] is ImGearSpotChannelInfo) {
						ImageGear.Core.ImGearSpotColorVendorID gViD = (extraChannels[i] as ImGearSpotChannelInfo).VendorID;
						long llgColorD = (extraChannels[i] as ImGearSpotChannelInfo).ColorID;
						opacity[i] = (extraChannels[i] as ImGearSpotChannelInfo).Opacity;

						ImageGear.Core.ImGearColorBook hcbA = ImageGear.Core.ImGearColorBooks.Get(gViD);
						ImageGear.Core.ImGearColorBookColor cbcA = null;
						// Check for Unknown color books
						if (null == hcbA) {
							// Only the first synonym vendor that has a book is used; if that book
							// lacks the color, the remaining synonyms are not tried.
							ImageGear.Core.ImGearSpotColorVendorID[] gViAS = ImGearColorBooks.GetSynonyms(gViD);
							foreach (ImGearSpotColorVendorID gViD2 in gViAS) {
								hcbA = ImGearColorBooks.Get(gViD2);
								if (null != hcbA) {
									cbcA = hcbA.Get(llgColorD);
									break;
								}
							}
						} else {
							cbcA = hcbA.Get(llgColorD);
						}
						if (null == cbcA) {
							// Not found, ignore the color
							continue;
						}

						lcpSampleC = cbcA.GetColorValueCopy();
						csSampleC = cbcA.ColorSpace;
					}

					if (null != lcpSampleC) {
						//  Convert each sample color into an RGB triplet
						byte[] uchSampleC = new byte[csSampleC.ColorChannelCount];
						byte[] uchRGB = new byte[3];
						for (int J = 0; J < csSampleC.ColorChannelCount; ++J) {
							uchSampleC[J] = (byte) lcpSampleC[J];
						}
						// Gets the conversion routine for the sample's color space, variant 1 and
						// channel count, reused from the layer's routine list when one matches.
						PS bdbA = PS.U(csSampleC.Value, 1, csSampleC.ColorChannelCount, (null == layerInfo) ? null : layerInfo.D);
						bdbA.R(uchSampleC, 0, i, 0);
						bdbA.S(uchSampleC, 0, uchRGB, 0);
						// Routines write blue, green and red at offsets 0, 1 and 2, hence the
						// reversed indices.
						this.blendColors[i] = new ImageGear.Core.ImGearRGBQuad(uchRGB[2], uchRGB[1], uchRGB[0]);

						// Extra channel i is display entry mainChannelCount + i; without such an
						// entry the channel is shown.
						if (null != displayChannels && displayChannels.Count > mainChannelCount + i) {
							this.visible[i] = displayChannels[mainChannelCount + i].Visible;
						} else {
							this.visible[i] = true;
						}
					}
				}  //  for each channel
			}
		}  //  constructor

		public void F(byte[] src, int srcIndex, byte[] dst, int dstIndex) {
			for (int i = 0; i < this.extraChannelCount; ++i) {
				if (this.visible[i]) {
					// A sample of 255 leaves dst unchanged; 0 at opacity 100 gives the full blend
					// color.
					uint uiAlpha = src[srcIndex + this.mainChannelCount + i];
					uint uiOpacity = (uint) opacity[i];
					// Opacity pulls the value toward 255: alpha 55 at opacity 50 gives 255 - 200 *
					// 50 / 100 = 155.
					uiAlpha = 255 - ((255 - uiAlpha) * uiOpacity) / 100;
					ImageGear.Core.ImGearRGBQuad blend = this.blendColors[i];
					uint i255my = 255 - uiAlpha;
					// Rounded weighted mix: alpha 155, blend red 200 and dst red 0 give (128 + 100
					// * 200) / 255 = 78.
					dst[dstIndex + 2] = (byte) ((128 + i255my * blend.Red + uiAlpha * (dst[dstIndex + 2])) / 255);
					dst[dstIndex + 1] = (byte) ((128 + i255my * blend.Green + uiAlpha * (dst[dstIndex + 1])) / 255);
					dst[dstIndex + 0] = (byte) ((128 + i255my * blend.Blue + uiAlpha * (dst[dstIndex + 0])) / 255);
				}
			}
		}
	}
}
