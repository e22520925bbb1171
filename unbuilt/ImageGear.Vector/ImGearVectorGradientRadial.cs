using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector radial gradient object.
    /// </summary>
    public class ImGearVectorGradientRadial : ImGearVectorGradient
    {
        /// <summary>
        /// Vector radial gradient object constructor.
        /// </summary>
        ///<remarks>Private constructor.
        /// This class cannoi be created directly. It can only be created
        /// by calling functions in 
        /// <see cref="ImGearVectorGradient"/>.
        ///</remarks>
        private ImGearVectorGradientRadial() : base(IntPtr.Zero) { }

        /// <summary>
        /// Vector radial gradient object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector gradient object handle.</param>
        internal ImGearVectorGradientRadial(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets vector for the radial gradient.
        /// </summary>
        ///<param name="innerPoint">Inner point.</param>
        ///<param name="outerCenter">Outer center point.</param>
        ///<param name="outerRadius">Outer radius.</param>
        ///<param name="isAbsolute">Absolute or relative flag.</param>
        public void GetVector(ref ImGearVectorPoint3D innerPoint, ref ImGearVectorPoint3D outerCenter,
            ref float outerRadius, ref bool isAbsolute)
        {
            // The native flag is converted to bool after the call.
            int absolute = 0;
            // The inner point, outer centre and radius are written into the caller's ref
            // arguments.
            int iRet = NativeFmtVect.VEC_GRADIENT_RD_GetVector(this.Handle, 
                ref innerPoint,
                ref outerCenter,
                ref outerRadius,
                ref absolute);
            isAbsolute = absolute != 0;
        }

        /// <summary>
        /// Sets vector for the radial gradient.
        /// </summary>
        ///<param name="innerPoint">Inner point.</param>
        ///<param name="outerCenter">Outer center point.</param>
        ///<param name="outerRadius">Outer radius.</param>
        ///<param name="isAbsolute">Absolute or relative flag.</param>
        public void SetVector(ImGearVectorPoint3D innerPoint, ImGearVectorPoint3D outerCenter,
            float outerRadius, bool isAbsolute)
        {
            // True is sent as -1.
            int absolute = isAbsolute ?
                -1
                : 0;
            
            // All geometry is passed by value; the radius is not validated.
            NativeFmtVect.VEC_GRADIENT_RD_SetVector(this.Handle,
                innerPoint,
                outerCenter,
                outerRadius,
                absolute);
        }
    }
}
