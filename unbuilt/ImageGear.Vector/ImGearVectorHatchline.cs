using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector hatch line.
    /// </summary>
    public class ImGearVectorHatchline : ImGearVectorObject
    {
        /// <summary>
        /// Vector hatch line object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector hatch line handle.</param>
        internal ImGearVectorHatchline(IntPtr nativeRef)
        {
            // The hatch line handle belongs to the parent hatch.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets base point for the hatch line.
        /// </summary>
        public ImGearVectorPoint2D GetBasePoint()
        {
            ImGearVectorPoint2D basePoint = new ImGearVectorPoint2D();
            // The base point is a 2D value filled by ref.
            int iRet = NativeFmtVect.VEC_HT_LINE_GetBasePt(this.Handle, ref basePoint);
            return basePoint;
        }

        /// <summary>
        /// Sets base point for the hatch line.
        /// </summary>
        ///<param name="value">Base point value</param>
        public void SetBasePoint(ImGearVectorPoint2D value)
        {
            int iRet = NativeFmtVect.VEC_HT_LINE_SetBasePt(this.Handle, 
                ref value);
        }

        /// <summary>
        /// Gets the offset to the base point for the hatch line.
        /// </summary>
        public ImGearVectorPoint2D GetOffset()
        {
            ImGearVectorPoint2D point = new ImGearVectorPoint2D();
            // The offset is also a 2D point, not a scalar.
            int iRet = NativeFmtVect.VEC_HT_LINE_GetOffset(this.Handle, ref point);
            return point;
        }

        /// <summary>
        /// Sets the offset to the base point for the hatch line.
        /// </summary>
        ///<param name="value">Offset value</param>
        public void SetOffset(ImGearVectorPoint2D value)
        {
            int iRet = NativeFmtVect.VEC_HT_LINE_SetOffset(this.Handle, 
                ref value);
        }

        /// <summary>
        /// Gets or sets the angle of the hatch line.
        /// </summary>
        public float LineAngle
        {
            get
            {
                float angle = 0.0f;
                int iRet = NativeFmtVect.VEC_HT_LINE_GetAngle(this.Handle, ref angle);
                return angle;
            }
            set
            {
                // The angle is passed through without normalization.
                int iRet = NativeFmtVect.VEC_HT_LINE_SetAngle(this.Handle, value); 
            }
        }

        /// <summary>
        /// Returns a reference to the vector line pattern container for this line.
        /// </summary>
        public ImGearVectorFloatCont GetPattern()
        {
            IntPtr handle = IntPtr.Zero;
            // This returns the line's own pattern container; edits through it change the hatch
            // line.
            NativeFmtVect.VEC_HT_LINE_GetPattern(this.Handle, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorFloatCont(handle)
                : null;
        }
    }
}
