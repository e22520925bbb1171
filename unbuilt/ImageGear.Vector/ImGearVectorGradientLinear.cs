using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector linear gradient object.
    /// </summary>
    public class ImGearVectorGradientLinear : ImGearVectorGradient
    {
        /// <summary>
        /// Vector linear gradient object constructor.
        /// </summary>
        ///<remarks>Private constructor.
        /// This class cannoi be created directly. It can only be created
        /// by calling functions in 
        /// <see cref="ImGearVectorGradient"/>.
        ///</remarks>
        private ImGearVectorGradientLinear() : base(IntPtr.Zero) { }

        /// <summary>
        /// Vector linear gradient object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector gradient object handle.</param>
        internal ImGearVectorGradientLinear(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets vector for the linear gradient.
        /// </summary>
        ///<param name="gradientStart">Gradient start point.</param>
        ///<param name="gradientEnd">Gradient end point.</param>
        ///<param name="isAbsolute">Absolute or relative flag.</param>
        public void GetVector(ref ImGearVectorPoint3D gradientStart, ref ImGearVectorPoint3D gradientEnd, ref bool isAbsolute)
        {
            // The native call writes an int flag; any nonzero value maps to true.
            int absolute = 0;
            // The start and end points are written directly into the caller's ref arguments.
            int iRet = NativeFmtVect.VEC_GRADIENT_LN_GetVector(this.Handle, 
                ref gradientStart,
                ref gradientEnd,
                ref absolute);
            isAbsolute = absolute != 0;
        }

        /// <summary>
        /// Sets vector for the linear gradient.
        /// </summary>
        ///<param name="gradientStart">Gradient start point.</param>
        ///<param name="gradientEnd">Gradient end point.</param>
        ///<param name="isAbsolute">Absolute or relative flag.</param>
        public void SetVector(ImGearVectorPoint3D gradientStart, ImGearVectorPoint3D gradientEnd, bool isAbsolute)
        {
            // True is sent as -1 to match the native flag convention.
            int absolute = isAbsolute ?
                -1
                : 0;
           
            // The points are passed by value here, while the getter passes them by ref.
            NativeFmtVect.VEC_GRADIENT_LN_SetVector(this.Handle,
                gradientStart,
                gradientEnd,
                absolute);
        }
    }
}
