/*
 * Implements each DB overload of TZ by passing the byte, short or int array range unchanged to
 * prop's MB.
 */
namespace A
{
	internal class DirectDataWriter : TZ
	{
		public DirectDataWriter()
		{
		}
		
		public override void DB(WDB prop, byte[] value, int offset, int count)
		{
			prop.MB(value, offset, count);
		}

		public override void DB(WDB prop, short[] value, int offset, int count)
		{
			prop.MB(value, offset, count);
		}

		public override void DB(WDB prop, int[] value, int offset, int count)
		{
			prop.MB(value, offset, count);
		}
	}
}
