using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector easy line.
    /// </summary>
    public class ImGearVectorEntityEasyline : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity easyline object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity easyline object handle.</param>
        internal ImGearVectorEntityEasyline(IntPtr nativeRef) : base(nativeRef) { }
               

        /// <summary>
        /// Gets the start point of the entity.
        /// </summary>        
        public ImGearVectorPoint3D GetStartPoint()
        {
            ImGearVectorPoint3D point = new ImGearVectorPoint3D();
            // The start point is filled by ref.
            NativeFmtVect.VEC_ENTEZ_GetStartPt(this.Handle, ref point);
            return point;
        }

        /// <summary>
        /// Sets the start point of the entity.
        /// </summary>
        ///<param name="point">Start point</param>
        public void SetStartPoint(ImGearVectorPoint3D point)
        {
            NativeFmtVect.VEC_ENTEZ_SetStartPt(this.Handle, ref point);
        }

        /// <summary>
        /// Gets the end point of the entity.
        /// </summary>        
        public ImGearVectorPoint3D GetEndPoint()
        {
            ImGearVectorPoint3D point = new ImGearVectorPoint3D();
            // The status code is ignored; a failed call leaves the default point.
            int iRet = NativeFmtVect.VEC_ENTEZ_GetEndPt(this.Handle, ref point);
            return point;
        }

        /// <summary>
        /// Sets the end point of the entity.
        /// </summary>
        ///<param name="point">End point</param>
        public void SetEndPoint(ImGearVectorPoint3D point)
        {
            // The point is passed by ref to match the native pointer parameter.
            NativeFmtVect.VEC_ENTEZ_SetEndPt(this.Handle, ref point);
        }
        
    }
}
