using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector polyline.
    /// </summary>
    public class ImGearVectorEntityPolylineEx : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity polyline object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity polyline object handle.</param>
        internal ImGearVectorEntityPolylineEx(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets the number of contours specified in this polyline.
        /// </summary>
        public int ContourCount
        {
            get
            {
                int count = 0;
                // The count stays 0 on failure.
                int iRet = NativeFmtVect.VEC_ENTPLX_GetContourCount(this.Handle, 
                    ref count);
                return count;
            }
        }
       
        /// <summary>
        /// Determinies whether you can specify the contour on which to put the Vertex
        /// you are creating.
        /// </summary>
        ///<param name="contour">Contour index, serves only as an index from 0 to the number of Contours in the polyline.</param>
        public void SetContour(int contour)
        {
            // Chooses the contour that later vertex creation uses; the index runs from 0 to
            // ContourCount.
            int iRet = NativeFmtVect.VEC_ENTPLX_SetContour(this.Handle, 
                contour);
        }

        /// <summary>
        /// Gets the vertex container which holds all the vertex coordinates for this polyline.
        /// </summary>
        public ImGearVectorVertexCont GetVertexCont()
        {
            IntPtr handle = IntPtr.Zero;
            // The container holds vertices across all contours.
            int iRet = NativeFmtVect.VEC_ENTPLX_GetVertexCont(this.Handle, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorVertexCont(handle)
                : null;
        }
    }
}
