/*
 * Plain mutable holder for a Base64 image string and its width and height, with no validation or
 * conversion in the property accessors.
 */
namespace A
{
	internal class XRC
	{
		private string imageBase64;

		private int width;

		private int height;

		public string ImageBase64
		{
			get
			{
				return imageBase64;
			}
			set
			{
				imageBase64 = value;
			}
		}

		public int Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		public int Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}
	}
}
