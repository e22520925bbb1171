using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityEasysurface.
	/// </summary>
	public class ImGearVectorEntityEasysurface : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityEasysurface object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityEasysurface(IntPtr handle)
			: base(handle)
		{
		}

		/// <summary>
		/// Initializes the instance. 
		/// </summary>
		/// <param name="dimensionM">
		/// M dimension (it is set to 4).
		/// </param>
		/// <param name="dimensionN">
		/// N dimension.
		/// </param>
		public void Init(int dimensionM, int dimensionN)
		{
			// Sets up the M by N point grid. Point indices used later by GetPoint and SetPoint
			// refer to this grid.
			int retval = ImGearVectorApi.ImGearVectorEasysurfaceInit(A, dimensionM, dimensionN);
		}

		/// <summary>
		/// Retrieves current dimension M. 
		/// </summary>
		public int MDimension
		{
			get
			{
				int mdim = 0;
				ImGearVectorApi.ImGearVectorEasysurfaceGetMDimension(A, ref mdim);
				return mdim;
			}
		}

		/// <summary>
		/// Retrieves current dimension N. 
		/// </summary>
		public int NDimension
		{
			get
			{
				int ndim = 0;
				int retval = ImGearVectorApi.ImGearVectorEasysurfaceGetNDimension(A, ref ndim);				
				return ndim;
			}
		}

		/// <summary>
		/// Gets a specific point. 
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <returns>
		/// Requested point.
		/// </returns>
		public ImGearVectorPoint3D GetPoint(int indexM, int indexN)
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			// The returned point starts at default values. If the native call leaves it unset,
			// those defaults are returned.
			ImGearVectorApi.ImGearVectorSurfaceEntityGetPoint(A, indexM, indexN, ref point);
			return point;
		}

		/// <summary>
		/// Sets a specific point.
		/// </summary>
		/// <param name="indexM">
		/// M index.
		/// </param>
		/// <param name="indexN">
		/// N index.
		/// </param>
		/// <param name="point">
		/// Point to set.
		/// </param>
		public void SetPoint(int indexM, int indexN, ImGearVectorPoint3D point)
		{
			// The point is passed by ref to the native call as a copy local to this method.
			int retval = ImGearVectorApi.ImGearVectorSurfaceEntitySetPoint(A, indexM, indexN, ref point);
		}

		/// <summary> 
		/// Gets or sets flags specifying which faces of Easysurface are visible.
		/// </summary>
		public int Flags
		{
			get
			{
				// The native return code is stored but never read. Only flags is returned.
				int retval = 0;
				int flags = 0;
				retval = ImGearVectorApi.ImGearVectorEasysurfaceGetFlags(A, ref flags);
				return flags;
			}
			set
			{
				ImGearVectorApi.ImGearVectorEasysurfaceSetFlags(A, value);
			}
		}
    }
}
