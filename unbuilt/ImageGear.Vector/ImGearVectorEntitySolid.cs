using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntitySolid.
	/// </summary>
	public class ImGearVectorEntitySolid : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntitySolid object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntitySolid(IntPtr handle) : base(handle)
		{
		}

		/// <summary>
		/// Gets the point at specified index. 
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the point. 
		/// </param>
		/// <returns>
		/// Return must be point.
		/// </returns>
		public ImGearVectorPoint3D GetPoint(int index)
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			// The point starts as a default value. If the native call leaves it unset, that
			// default is returned.
			ImGearVectorApi.ImGearVectorPointArrayEntityGetPoint(A, index, ref point);
			return point;
		}

		/// <summary>
		/// Sets the point at specified index.
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the point (must be range from 0 to this.PointCount()-1).
		/// </param>
		/// <param name="point">
		/// Point to set.
		/// </param>
		public void SetPoint(int index, ref ImGearVectorPoint3D point)
		{
			// Although passed by ref, this method only forwards the caller's point to the native
			// setter.
			int retval = ImGearVectorApi.ImGearVectorPointArrayEntitySetPoint(A, index, ref point);
		}
	};
}
