using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityGeometry.
	/// </summary>
	public class ImGearVectorEntityGeometry : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityGeometry object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityGeometry(IntPtr handle): base(handle)
		{
		}

		/// <summary>
		/// Initializes geometry array entity instance. 
		/// </summary>
		/// <param name="geometryType">
		/// Type of geometry.
		/// </param>
		/// <param name="pointCount">
		/// Point count. 
		/// </param>
		/// <param name="colorAlignment">
		/// Color align. 
		/// </param>
		/// <param name="useNormals">
		/// Use normals.
		/// </param>
		/// <param name="useColors">
		/// Use colors.
		/// </param>
		public void Init(ImGearVectGeometryType geometryType, int pointCount, int colorAlignment, bool useNormals, bool useColors)
		{
			// Booleans are passed as -1 for true and 0 for false. The getters below treat any
			// nonzero value as true.
			int retval = ImGearVectorApi.ImGearVectorGeometryEntityInit(A, geometryType, pointCount, colorAlignment, 
				useNormals? -1: 0, 
				useColors? -1: 0);
		}

		/// <summary>
		/// Gets the type of geometry.
		/// </summary>
		public ImGearVectGeometryType GeometryType
		{
			get
			{
				// TRIANGLES is only the initial value. It is returned if the native call does not
				// write the type.
				ImGearVectGeometryType geometryType = ImGearVectGeometryType.TRIANGLES;
				ImGearVectorApi.ImGearVectorGeometryEntityGetType(A, ref geometryType);	
				return geometryType;
			}
		}

		/// <summary>
		/// Returns point count.
		/// </summary>
		public int PointCount
		{
			get
			{
				int count = 0;
				ImGearVectorApi.ImGearVectorGeometryEntityGetPointCount(A, ref count);
				return count;
			}
		}

		/// <summary>
		/// Returns color align.
		/// </summary>
		public int ColorAlign
		{
			get
			{
				int colorAlign = 0;
				int retval = ImGearVectorApi.ImGearVectorGeometryEntityGetColorAlign(A, ref colorAlign);
				return colorAlign;
			}
		}

		/// <summary>
		/// Returns boolean value specifying whether normals are used.
		/// </summary>
		public bool UseNormals
		{
			get
			{
				int bval = 0;
				ImGearVectorApi.ImGearVectorGeometryEntityGetUsedNormals(A, ref bval);
				return bval != 0;
			}
		}

		/// <summary>
		/// Returns boolean value specifying whether colors are used.
		/// </summary>
		public bool UseColors
		{
			get
			{
				int bval = 0;
				ImGearVectorApi.ImGearVectorGeometryEntityGetUsedColors(A, ref bval);
				return bval != 0;
			}
		}

		/// <summary>
		/// Returns point array. 
		/// </summary>
		/// <param name="points">
		/// Array to fill. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index.
		/// </param>
		public void GetPoints(float[] points, int start, int end)
		{
			// Fills the caller's array in place. Its length must cover the range from start to
			// end, since no bounds are checked here.
			ImGearVectorApi.ImGearVectorGeometryEntityGetPoints(A, points, start, end);
		}

		/// <summary>
		/// Sets geometry point array. 
		/// </summary>
		/// <param name="points">
		/// Array to store. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index.
		/// </param>
		public void SetPoints(float[] points, int start, int end)
		{
			int retval = ImGearVectorApi.ImGearVectorGeometryEntitySetPoints(A, points, start, end);
		}

		/// <summary>
		/// Returns normals array. 
		/// </summary>
		/// <param name="normals">
		/// Array to fill. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index.
		/// </param>
		public void GetNormals(float[] normals, int start, int end)
		{
			// Fills the caller's array in place, with the same range and length expectation as
			// GetPoints.
			int retval = ImGearVectorApi.ImGearVectorGeometryEntityGetNormals(A, normals, start, end);
		}

		/// <summary>
		/// Sets normals array. 
		/// </summary>
		/// <param name="normals">
		/// Array to store. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index.
		/// </param>
		public void SetNormals(float[] normals, int start, int end)
		{
			int retval = ImGearVectorApi.ImGearVectorGeometryEntitySetNormals(A, normals, start, end);
		}

		/// <summary>
		/// Returns colors array. 
		/// </summary>
		/// <param name="colors">
		/// Array to fill. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index.
		/// </param>
		public void GetColors(byte[] colors, int start, int end)
		{
			// Colors are raw bytes. The caller's array must be large enough for the start to end
			// range.
			ImGearVectorApi.ImGearVectorGeometryEntityGetColors(A, colors, start, end);
		}

		/// <summary>
		/// Sets colors array. 
		/// </summary>
		/// <param name="colors">
		/// Array to store. 
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="end">
		/// End index. 
		/// </param>
		public void SetColors(byte[] colors, int start, int end)
		{
			int retval = ImGearVectorApi.ImGearVectorGeometryEntitySetColors(A, colors, start, end);
		}
	};
}
