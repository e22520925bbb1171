using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector gradient object.
    /// </summary>
    public abstract class ImGearVectorGradient : ImGearVectorObject
    {
        /// <summary>
        /// Vector gradient object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector gradient object handle.</param>
        internal ImGearVectorGradient(IntPtr nativeRef)
        {
            // The base class stores the handle shared by both gradient kinds.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the name of the gradient.
        /// </summary>
        public string GetName()
        {
            byte[] bytes = new byte[1024];
            char[] chars = new char[1024];
            // Reads the name through a 1024-byte buffer.
            int iRet = NativeFmtVect.VEC_GRADIENT_GetName(this.Handle, bytes, bytes.Length);
            int count = 0;
            for (; count < bytes.Length; ++count)
            {
                // The decode matches the view name: bytes are widened to chars and stop at the
                // first zero.
                chars[count] = (char)bytes[count];
                if (bytes[count] == 0x0)
                    break;
            }
            return new string(chars, 0, count);
        }

        /// <summary>
        /// Gets the number of stops in the gradient.
        /// </summary>
        public int GetStopCount()
        {
            int count = 0;
            NativeFmtVect.VEC_GRADIENT_GetStopCount(this.Handle, ref count);
            return count;
        }

        /// <summary>
        /// Gets or sets spread mode for the gradient.
        /// </summary>
        public ImGearVectGradientSpreadMethod SpreadMethod
        {
            get
            {
                // Defaults to Pad if the native call writes nothing.
                ImGearVectGradientSpreadMethod spreadMethod = ImGearVectGradientSpreadMethod.Pad;
                int iRet = NativeFmtVect.VEC_GRADIENT_GetSpreadMethod(this.Handle, ref spreadMethod);
                return spreadMethod;
            }
            set
            {
                int iRet = NativeFmtVect.VEC_GRADIENT_SetSpreadMethod(this.Handle, value); 
            }
        }

        /// <summary>
        /// Gets transformation matrix for the gradient.
        /// </summary>
        public float[] GetMatrix()
        {
            // The gradient matrix is read as 16 floats, the same size as the view's 4x4 matrix.
            float[] matrix = new float[16];
            int iRet = NativeFmtVect.VEC_GRADIENT_GetMatrix(this.Handle, matrix);
            return matrix;
        }

        /// <summary>
        /// Sets transformation matrix for the gradient.
        /// </summary>
        ///<param name="matrix">Transformation matrix</param>
        public void SetMatrix(float[] matrix)
        {
            // The array should hold 16 floats to match what GetMatrix returns.
            int iRet = NativeFmtVect.VEC_GRADIENT_SetMatrix(this.Handle, matrix); 
        }

        /// <summary>
        /// Adds a stop to the gradient.
        /// </summary>
        /// <param name="offset">Gradient stop offset.</param>
        /// <param name="color">Gradient stop color.</param>
        public void AddStop(float offset, ImGearVectorColorEx color)
        {
            // The stop colour is passed by value in ABGR order.
            NativeFmtVect.VEC_GRADIENT_AddStop_ABGR(this.Handle, offset, color);
        }

        /// <summary>
        /// Removes stop at the specified index from the gradient.
        /// </summary>
        ///<param name="index">Index of the stop to be removed</param>
        public void RemoveStop(int index)
        {
            // The stop index is not checked on the managed side.
            NativeFmtVect.VEC_GRADIENT_RemoveStop(this.Handle, index);
        }

        /// <summary>
        /// Gets the stop offset value for the stop at the specified index.
        /// </summary>
        /// <param name="index">Index of the stop.</param>
        public float GetStopOffset(int index)
        {
            float offset = 0.0f;
            // The offset stays 0 for an invalid index.
            NativeFmtVect.VEC_GRADIENT_GetStopOffset(this.Handle, index, ref offset);
            return offset;
        }

        /// <summary>
        /// Sets the stop offset value for the specified stop.
        /// </summary>
        ///<param name="index">Index of the stop</param>
        ///<param name="offset">Stop offset value</param>
        public void SetStopOffset(int index, float offset)
        {
            NativeFmtVect.VEC_GRADIENT_SetStopOffset(this.Handle, index, offset);
        }

        /// <summary>
        /// Gets the stop color for the stop at the specified index.
        /// </summary>
        /// <param name="index">Index of the stop</param>
        public ImGearVectorColorEx GetStopColor(int index)
        {
            ImGearVectorColorEx color = new ImGearVectorColorEx();
            // The colour is filled by ref in ABGR order.
            NativeFmtVect.VEC_GRADIENT_GetStopColor_ABGR(this.Handle, index, ref color);
            return color;
        }

        /// <summary>
        /// Sets the stop color for the specified stop.
        /// </summary>
        /// <param name="index">Index of the stop</param>
        /// <param name="color">Stop color</param>
        public void SetStopColor(int index, ImGearVectorColorEx color)
        {
            // Passed by value, unlike GetStopColor, which uses ref.
            int iRet = NativeFmtVect.VEC_GRADIENT_SetStopColor_ABGR(this.Handle, index, color);
        }
    }
}
