using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector ellipse.
    /// </summary>
    public class ImGearVectorEntityEllipse : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity ellipse object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity ellipse object handle.</param>
        internal ImGearVectorEntityEllipse(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets or sets the x radius of the ellipse.
        /// </summary>
        public float RadiusX
        {
            get
            {
                float radius = 0.0f;
                // The radius stays 0 if the native call leaves it unset.
                NativeFmtVect.VEC_ENTEP_GetRadiusX(this.Handle, 
                    ref radius);
                return radius;
            }
            set
            {
                // The radius is not validated here.
                int iRet = NativeFmtVect.VEC_ENTEP_SetRadiusX(this.Handle, 
                    value);   
            }
        }

        /// <summary>
        /// Gets or sets the y radius of the ellipse.
        /// </summary>
        public float RadiusY
        {
            get
            {
                float radius = 0.0f;
                // The status code is ignored.
                int iRet = NativeFmtVect.VEC_ENTEP_GetRadiusY(this.Handle, ref radius);
                return radius;
            }
            set
            {
                NativeFmtVect.VEC_ENTEP_SetRadiusY(this.Handle, value); 
            }
        }
    }
}
