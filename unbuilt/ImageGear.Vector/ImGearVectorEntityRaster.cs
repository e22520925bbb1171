using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityRaster.
	/// </summary>
	public class ImGearVectorEntityRaster : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityRaster object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityRaster(IntPtr handle): base(handle)
		{
		}

		/// <summary>
		/// Initializes instance. 
		/// </summary>
		/// <param name="width">
		/// Raster image width.
		/// </param>
		/// <param name="height">
		/// Raster image height.
		/// </param>
		public void Init(int width, int height)
		{
			// Width and height fix the length GetData expects, which is the number of colors in
			// the raster.
			int retval = ImGearVectorApi.ImGearVectorRasterEntityInit(A, width, height);
		}

		/// <summary>
		/// Returns raster image width.
		/// </summary>
		public int Width
		{
			get
			{
				int width = 0;
				ImGearVectorApi.ImGearVectorRasterEntityGetWidth(A, ref width);
				return width;
			}
		}

		/// <summary>
		/// Returns raster image height.
		/// </summary>
		public int Height
		{
			get
			{
				int height = 0;
				ImGearVectorApi.ImGearVectorRasterEntityGetHeight(A, ref height);
				return height;
			}
		}

		/// <summary>
		/// Gets or sets coordinates of low left edge point.
		/// </summary>
		public ImGearVectorPoint3D GetLeftTop()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetLeftTop(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Coordinates of low left edge point.
		/// </param>
		public void SetLeftTop(ImGearVectorPoint3D value)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetLeftTop(A, ref value);
		}

		/// <summary>
		/// Gets or sets coordinates of low right edge point. 
		/// </summary>
		public ImGearVectorPoint3D GetRightTop()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			ImGearVectorApi.ImGearVectorEntityGetRightTop(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Coordinates of low right edge point.
		/// </param>
		public void SetRightTop(ImGearVectorPoint3D value)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetRightTop(A, ref value);
		}

		/// <summary>
		/// Gets or sets coordinates of upper left edge point.
		/// </summary>
		public ImGearVectorPoint3D GetLeftBottom()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetLeftBottom(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Coordinates of upper left egde point.
		/// </param>
		public void SetLeftBottom(ImGearVectorPoint3D value)
		{
			ImGearVectorApi.ImGearVectorEntitySetLeftBottom(A, ref value);
		}

		/// <summary>
		/// Gets or sets coordinates of upper right edge point.
		/// </summary>
		public ImGearVectorPoint3D GetRightBottom()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			ImGearVectorApi.ImGearVectorEntityGetRightBottom(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Coordinates of upper right edge point.
		/// </param>
		public void SetRightBottom(ImGearVectorPoint3D value)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetRightBottom(A, ref value);
		}

		/// <summary>
		/// Gets or sets raster data (color array its length is Width*Height). 
		/// </summary>
		public ImGearVectorColor[] GetData()
		{
			// The array is sized from the Width and Height properties. Each of those is a separate
			// native query made before the fill.
			ImGearVectorColor[] colors = new ImGearVectorColor[this.Width*this.Height];
			int retval = ImGearVectorApi.ImGearVectorRasterEntityGetColors(A, colors);
			return colors;
		}
		/// <param name="value">
		/// Raster data.
		/// </param>
		public void SetData(ImGearVectorColor[] value)
		{
			// The array is passed straight to the native call with no length check here.
			ImGearVectorApi.ImGearVectorRasterEntitySetColors(A, value);
		}
	};
}
