using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityViewport.
	/// </summary>
	public class ImGearVectorEntityViewport : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityViewport object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityViewport(IntPtr handle): base(handle)
		{
		}

		/// <summary>
		/// Return minimum boundary point in device space.
		/// </summary>
		/// <returns>
		/// Minimum boundary point.
		/// </returns>
		public ImGearVectorPoint3D GetVPMin()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetVPMin(A, ref point);
			return point;
		}
		
		/// <summary>
		/// Sets minimum boundary point in device space. 
		/// </summary>
		/// <param name="minPoint">
		/// Minimum boundary point.
		/// </param>
		public void SetVPMin(ImGearVectorPoint3D minPoint)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetVPMin(A, ref minPoint);
		}

		/// <summary>
		/// Returns maximum boundary point in device space. 
		/// </summary>
		/// <returns>
		/// Maximum boundary point.
		/// </returns>
		public ImGearVectorPoint3D GetVPMax()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetVPMax(A, ref point);
			return point;
		}
		/// <summary>
		/// Sets maximum boundary point in device space.
		/// </summary>
		/// <param name="maxPoint">
		/// Maximum boundary point.
		/// </param>
		public void SetVPMax(ImGearVectorPoint3D maxPoint)
		{
			ImGearVectorApi.ImGearVectorEntitySetVPMax(A, ref maxPoint);
		}

		/// <summary>
		/// Returns minimum boundary point in view space. 
		/// </summary>
		/// <returns>
		/// Minimum boundary point.
		/// </returns>
		public ImGearVectorPoint3D GetViewMin()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetViewMin(A, ref point);
			return point;
		}
		/// <summary>
		/// Sets minimum boundary point in view space. 
		/// </summary>
		/// <param name="minPoint">
		/// Minimum boundary point.
		/// </param>
		public void SetViewMin(ImGearVectorPoint3D minPoint)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetViewMin(A, ref minPoint);
		}

		/// <summary>
		/// Returns maximum boundary point in view space.
		/// </summary>
		/// <returns>
		/// Maximum boundary point.
		/// </returns>
		public ImGearVectorPoint3D GetViewMax()
		{
			ImGearVectorPoint3D point = new ImGearVectorPoint3D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetViewMax(A, ref point);
			return point;
		}
		/// <summary>
		/// Sets maximum boundary point in view space.
		/// </summary>
		/// <param name="maxPoint">
		/// Maximum boundary point.
		/// </param>
		public void SetViewMax(ImGearVectorPoint3D maxPoint)
		{
			int retval = ImGearVectorApi.ImGearVectorEntitySetViewMax(A, ref maxPoint);
		}

		/// <summary>
		/// Returns rotation matrix of viewport. 
		/// </summary>
		/// <returns>
		/// ImGearVectorRotation object.
		/// </returns>
		public ImGearVectorRotation GetViewportRotation()
		{
			IntPtr rotation = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorEntityGetViewportRotation(A, ref rotation);
			if (rotation == IntPtr.Zero)
				return null;
			return new ImGearVectorRotation(rotation);
		}

		/// <summary>
		/// Returns content entity in viewport. 
		/// </summary>
		/// <returns>ImGearVectorEntity object</returns>
		public ImGearVectorEntity GetContent()
		{
			IntPtr entity = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorEntityGetContent(A, ref entity);
			// The handle is turned into a wrapper by the shared helper, so the result's runtime
			// type depends on the native entity.
			return ImGearVectorUtils.GetObjectByHandle(entity);
		}
		/// <summary>
		/// Sets content entity in viewport. 
		/// </summary>
		/// <param name="content">
		/// Content object.
		/// </param>
		public void SetContent(ImGearVectorEntity content)
		{
			// Null is sent as a zero handle, which is how the content is cleared.
			int retval = ImGearVectorApi.ImGearVectorEntitySetContent(A, content == null ? IntPtr.Zero : content.A);
		}

		/// <summary>
		/// Returns boundary entity of viewport. 
		/// </summary>
		/// <returns>ImGearVectorEntity object</returns>
		public ImGearVectorEntity GetBoundary()
		{
			IntPtr entity = IntPtr.Zero;
			ImGearVectorApi.ImGearVectorEntityGetBoundary(A, ref entity);
			return ImGearVectorUtils.GetObjectByHandle(entity);
		}
		/// <summary>
		/// Sets boundary entity of viewport. 
		/// </summary>
		/// <param name="boundary">
		/// Boundary object.
		/// </param>
		public void SetBoundary(ImGearVectorEntity boundary)
		{
			// Null maps to a zero handle, which clears the boundary.
			int retval = ImGearVectorApi.ImGearVectorEntitySetBoundary(A, boundary == null ? IntPtr.Zero : boundary.A);
		}
	};
}
