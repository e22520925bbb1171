using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityBeziercurve.
	/// </summary>
	public class ImGearVectorEntityBeziercurve : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityBeziercurve object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityBeziercurve(IntPtr handle) : base(handle)
		{
		}
		
		/// <summary>
		/// Retrieves point count in Bezier curve object.
		/// </summary>
		public int PointCount
		{
			get
			{
				int count = 0;
				ImGearVectorApi.ImGearVectorBezierCurveEntityGetPointCount(A, ref count);
				return count;
			}
		}

		/// <summary>
		/// Appends a point. 
		/// </summary>
		/// <param name="point">
		/// Poin to append.
		/// </param>
		public void AddPoint(ImGearVectorPoint3D point)
		{
			// The point struct is a by-value copy, so changing it after the call does not affect
			// the stored point.
			int retval = ImGearVectorApi.ImGearVectorBeziercurveEntityAddPoint(A, ref point);
		}

		/// <summary>
		/// Returns a point in cs, given by index. 
		/// </summary>
		/// <param name="index">
		/// Index of point to return.
		/// </param>
		/// <returns>
		/// Requested point.
		/// </returns>
		public ImGearVectorPoint3D GetPoint(int index)
		{
			ImGearVectorPoint3D retval = new ImGearVectorPoint3D();
			int IG_retval = ImGearVectorApi.ImGearVectorBeziercurveEntityGetPoint(A, index, ref retval);
			return retval;
		}

		/// <summary>
		/// Sets a point in cs, given by index. 
		/// </summary>
		/// <param name="index">
		/// Index of point to set. 
		/// </param>
		/// <param name="point">
		/// New value for point.
		/// </param>
		public void SetPoint(int index, ImGearVectorPoint3D point)
		{
			int retval = ImGearVectorApi.ImGearVectorBeziercurveEntitySetPoint(A, index, ref point);
		}

		/// <summary>
		/// Gets or sets the approximation parameter. 
		/// </summary>
		public float Step
		{
			get
			{
				// The native side keeps the step as an integer count of segments. The float
				// exposed here is its reciprocal.
				int val = 0;
				int retval = ImGearVectorApi.ImGearVectorBeziercurveEntityGetStep(A, ref val);
				// Float division: a count of 10 reads back as 0.1, and a count of 0 gives Infinity
				// rather than an exception.
				return (1f / val);
			}
			set
			{
				// Converts back to a count, rounding to the nearest integer. 0.1 gives 10.5,
				// stored as 10. 0.3 gives 3.83, stored as 3, which reads back as 0.333.
				ImGearVectorApi.ImGearVectorBeziercurveEntitySetStep(A, (int)(1d/value+0.5));
			}
		}
		/// <summary>
		/// Returns polynom's degree: 3
		/// </summary>
		public int Degree
		{
			get
			{
				int degree = 0;
				int retval = ImGearVectorApi.ImGearVectorBeziercurveEntityGetDegree(A, ref degree);
				return degree;
			}
			set
			{
				ImGearVectorApi.ImGearVectorBeziercurveEntitySetDegree(A, value);
			}
		}

		/// <summary>
		/// Gets or sets curveflag: only ImGEAR_VECTOR_CURVEFLAG_NONE(0x00) can be set
		/// </summary>
		public int Flags
		{
			get
			{
				int curveFlags = 0;
				ImGearVectorApi.ImGearVectorBeziercurveEntityGetFlags(A, ref curveFlags);
				return curveFlags;
			}
			set
			{
				// Whatever integer is given is passed through unchanged. No check is made here.
				int retval = ImGearVectorApi.ImGearVectorBeziercurveEntitySetFlags(A, value);
			}
		}
	}
}
