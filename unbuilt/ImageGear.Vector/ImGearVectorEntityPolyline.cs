using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector polyline.
    /// </summary>
    public class ImGearVectorEntityPolyline : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity polyline object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity polyline object handle.</param>
        internal ImGearVectorEntityPolyline(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets the vertex container which holds all the vertex coordinates for this polyline.
        /// </summary>
        public ImGearVectorVertexCont GetVertexCont()
        {
            IntPtr handle = IntPtr.Zero;
            // The container returned holds this polyline's vertices.
            int iRet = NativeFmtVect.VEC_ENTPL_GetVertexCont(this.Handle, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorVertexCont(handle)
                : null;
        }
    }
}
