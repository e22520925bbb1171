using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorEntityConnection.
	/// </summary>
	public class ImGearVectorEntityConnection : ImGearVectorEntity
	{
		/// <summary>
		/// Constructs a new ImGearVectorEntityConnection object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityConnection(IntPtr handle): base(handle)
		{
		}
	};
}
