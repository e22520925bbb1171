using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector arc.
    /// </summary>
    public class ImGearVectorEntityArc : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity arc object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity arc object handle.</param>
        internal ImGearVectorEntityArc(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets or sets the x radius of the arc.
        /// </summary>
        public float RadiusX
        {
            get
            {
                float radius = 0.0f;
                // The x radius stays 0 on failure.
                NativeFmtVect.VEC_ENTARC_GetRadiusX(this.Handle, 
                    ref radius);
                return radius;
            }
            set
            {
                NativeFmtVect.VEC_ENTARC_SetRadiusX(this.Handle, value); 
            }            
        }

        /// <summary>
        /// Gets or sets the y radius of the arc.
        /// </summary>
        public float RadiusY
        {
            get
            {
                float radius = 0.0f;
                // The y radius is set separately, so an elliptical arc is possible.
                NativeFmtVect.VEC_ENTARC_GetRadiusY(this.Handle, 
                    ref radius);
                return radius;
            }
            set
            {
                NativeFmtVect.VEC_ENTARC_SetRadiusY(this.Handle, value); 
            }            
        }

        /// <summary>
        /// Gets or sets angle of the arc start point.
        /// </summary>
        public float StartAngle
        {
            get
            {
                float angle = 0.0f;
                // The start angle is returned exactly as the native side stores it, with no unit
                // conversion.
                NativeFmtVect.VEC_ENTARC_GetStartAngle(this.Handle, 
                    ref angle);
                return angle;
            }
            set
            {
                NativeFmtVect.VEC_ENTARC_SetStartAngle(this.Handle, value); 
            }
            
        }

        /// <summary>
        /// Gets or sets angle of the arc end point.
        /// </summary>
        public float EndAngle
        {
            get
            {
                float angle = 0.0f;
                // The end angle is read the same way as the start angle.
                int iRet = NativeFmtVect.VEC_ENTARC_GetEndAngle(this.Handle, 
                    ref angle);
                return angle;
            }
            set
            {
                NativeFmtVect.VEC_ENTARC_SetEndAngle(this.Handle, value); 
            }            
        }

        /// <summary>
        /// Gets or sets Whethers the arc is clockwise or not.
        /// </summary>
        public bool Clockwise
        {
            get
            {
                int flag = 0;
                // Any nonzero native flag means clockwise.
                int iRet = NativeFmtVect.VEC_ENTARC_GetClockwise(this.Handle, 
                    ref flag);
                return flag != 0;
            }
            set
            {
                // True is sent as -1.
                int iRet = NativeFmtVect.VEC_ENTARC_SetClockwise(this.Handle, 
                    value ? -1 : 0); 
            }            
        }

        /// <summary>
        /// Gets or sets the arc close type.
        /// </summary>
        public ImGearVectArcCloseType CloseType
        {
            get
            {
                // Defaults to NONE if the native call leaves it unset.
                ImGearVectArcCloseType closeType = ImGearVectArcCloseType.NONE;
                NativeFmtVect.VEC_ENTARC_GetCloseType(this.Handle, ref closeType);
                return closeType;
            }
            set
            {
                NativeFmtVect.VEC_ENTARC_SetCloseType(this.Handle, value); 
            }
        }
    }
}
