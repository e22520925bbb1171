/*
 * Holds a Boolean flag that defaults to true, two color profiles and a rendering intent, all four
 * assigned together by the constructor.
 */
using A;
using ImageGear.Core;

namespace A
{
	internal class LQC
	{
		public bool A = true;

		public ImGearColorProfile B;

		public ImGearColorProfile C;

		public ImGearRenderingIntents D;

		public LQC(bool A, ImGearColorProfile B, ImGearColorProfile C, ImGearRenderingIntents D)
		{
			this.A = A;
			this.B = B;
			this.C = C;
			this.D = D;
		}
	}
}
