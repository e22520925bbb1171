/*
 * Rectangle edges stored as unsigned 16-bit values, each from 0 to 65535.
 */
namespace ImageGear.Formats.Advanced
{
	internal struct RegionBounds
	{
		public ushort Left;

		public ushort Top;

		public ushort Right;

		public ushort Bottom;
	}
}
