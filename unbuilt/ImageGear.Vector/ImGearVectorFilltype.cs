using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Explains the specific details of a filltype glossary object.
    /// </summary>
    public class ImGearVectorFilltype : ImGearVectorObject
    {
        /// <summary>
        /// Vector fill type object constructor.
        /// </summary>
        /// <param name="nativeRef">Native Vector fill type object handle.</param>
        internal ImGearVectorFilltype(IntPtr nativeRef)
        {
            // The handle refers to an entry in the filltype glossary.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the fill pattern type of the filltype object.
        /// </summary>
        public ImGearVectFillPattern Pattern
        {
            get
            {
                // Defaults to SOLID if the native call leaves the flag unset.
                ImGearVectFillPattern patternFlag = ImGearVectFillPattern.SOLID;
                NativeFmtVect.VEC_FT_GetPatternFlag(this.Handle, ref patternFlag);
                return patternFlag;
            }
        }

        /// <summary>
        /// Gets the hatch fill pattern for the filltype object.
        /// </summary>
        public ImGearVectorHatch GetHatch()
        {
            IntPtr handle = IntPtr.Zero;
            // A fill without a hatch returns a zero handle, which becomes null.
            NativeFmtVect.VEC_FT_GetHatch(this.Handle, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorHatch(handle)
                : null;
        }

        /// <summary>
        /// Gets the fill used for the fill pattern object.
        /// </summary>
        public ImGearVectorGradient GetGradient()
        {
            IntPtr handle = IntPtr.Zero;
            NativeFmtVect.VEC_FT_GetGradient(this.Handle, ref handle);
            // A zero handle means the fill has no gradient.
            if (handle == System.IntPtr.Zero)
                return null;
            ImGearVectGradientType gradientType = ImGearVectGradientType.Linear;
            // The gradient kind is asked for so the right subclass can be built around the same
            // handle.
            NativeFmtVect.VEC_GRADIENT_GetType(handle, ref gradientType);
            // Any type other than Linear is wrapped as radial.
            return gradientType == ImGearVectGradientType.Linear ?
                (ImGearVectorGradient)new ImGearVectorGradientLinear(handle)
                : new ImGearVectorGradientRadial(handle);
        }
    }
}
