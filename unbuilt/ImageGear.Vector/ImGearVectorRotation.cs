using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Provides methods, properties and events used to manipulate the
    /// ImGearVectorRotation object.
    /// This class contains the relevant information for the transformation
    /// of a 3D space to a 2D space of a Vector drawing.  
    /// This class will default to a simple elevation-rotation view.
    /// </summary>
    public class ImGearVectorRotation : ImGearVectorObject
    {
        /// <summary>
        /// Vector rotation object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector rotation object handle.</param>
        internal ImGearVectorRotation(IntPtr nativeRef)
        {
            // The rotation handle is stored without taking ownership.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Rotate the point about the vector.
        /// </summary>
        ///<param name="angle">The angle in degrees to rotate around the point.</param>
        ///<param name="vectorX">The x coordinate of the vector to rotate around.</param>
        ///<param name="vectorY">The y coordinate of the vector to rotate around.</param>
        ///<param name="vectorZ">The z coordinate of the vector to rotate around.</param>
        public void Rotate(float angle, float vectorX, float vectorY, float vectorZ)
        {
            // The angle is in degrees, and the axis is given by the three vector components.
            int iRet = NativeFmtVect.VEC_RTX_RotateEx(this.Handle, 
                angle, 
                vectorX, 
                vectorY, 
                vectorZ);            
        }

        /// <summary>
        /// Gets the 3x3 rotation matrix.
        /// </summary>
        /// <returns>The 3x3 matrix.</returns>
        public float[] GetMatrix()
        {            
            // A 3x3 matrix takes nine floats, unlike the 16 used by views and entities.
            float[] matrix = new float[9];
            int iRet = NativeFmtVect.VEC_RTX_GetMatrix(this.Handle, 
                matrix);            
            return matrix;
        }

        /// <summary>
        /// Set the 3x3 rotation matrix.
        /// </summary>
        ///<param name="matrix">The 3x3 matrix to set.</param>        
        public void SetMatrix(float[] matrix)
        {
            // The array should hold at least nine floats.
            NativeFmtVect.VEC_RTX_SetMatrix(this.Handle, matrix);
        }

        /// <summary>
        /// Post-multiplies the current matrix with the specified matrix.
        /// </summary>
        ///<param name="matrix">The 3x3 matrix to multiply.</param>
        public void AddMatrix(float[] matrix)
        {
            // Post-multiplies, so the order of AddMatrix calls changes the result.
            int iRet = NativeFmtVect.VEC_RTX_AddMatrix(this.Handle, 
                matrix);
        }
    }
}
