using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityFigure.
	/// </summary>
	public class ImGearVectorEntityFigure : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityFigure object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityFigure(IntPtr handle): base(handle)
		{
		}

		/// <summary>
		/// Retrieves count of regions of the figure object.
		/// </summary>
		public int RegionCount
		{
			get
			{
				int count = 0;
				ImGearVectorApi.ImGearVectorFigureEntityGetRegionCount(A, ref count);
				return count;
			}
		}

		/// <summary>
		/// Sets the region that will be used for all function calls. 
		/// </summary>
		/// <param name="region">
		/// Region number.
		/// </param>		
		public void SetRegion(int region)
		{
			// Selects the region that later calls on this figure act on. The valid range is given
			// by RegionCount.
			int retval = ImGearVectorApi.ImGearVectorFigureEntitySetRegion(A, region);
		}

		/// <summary>
		/// Returns the entity container of the figure object. 
		/// </summary>
		/// <returns>ImGearVectorEntityCont object</returns>
		public ImGearVectorEntityCont GetEntityCont()
		{
			IntPtr retval = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorFigureEntityGetContour(A, ref retval);
			// A zero handle means no entity container, and null is returned.
			if (retval == IntPtr.Zero)
				return null;
			return new ImGearVectorEntityCont(retval);
		}
	};
}
