/*
 * Same names and values as RecordType. Implicit members count up, so Code9D is 157.
 */
namespace ImageGear.Formats.Advanced
{
	internal enum SegmentType
	{
		Code70 = 112,
		Code71,
		Code91 = 145,
		Code92,
		Code93,
		Code94,
		Code95,
		Code96,
		Code97,
		Code98,
		Code9B = 155,
		Code9C,
		Code9D,
		Code9F = 159,
		CodeFE = 254
	}
}
