using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector floating-point container.
    /// </summary>
    public class ImGearVectorFloatCont : ImGearVectorObject
    {
        /// <summary>
        /// Vector floating-point container object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector floating-point container object handle</param>
        internal ImGearVectorFloatCont(IntPtr nativeRef)
        {
            // The wrapper does not own the container's lifetime.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the floating-point container count.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                // The count stays 0 if the native call fails.
                int iRet = NativeFmtVect.VEC_FLTCON_GetCount(this.Handle, ref count);
                return count;
            }
        }

        /// <summary>
        /// Adds a float value to the container.
        /// </summary>
        ///<param name="value">Value to be added</param>
        public void AddValue(float value)
        {
            // Appends the value at the end of the container.
            int iRet = NativeFmtVect.VEC_FLTCON_AddValue(this.Handle, 
                value);
        }

        /// <summary>
        /// Inserts a float value starting at the index specified.
        /// </summary>
        ///<param name="position">Index position to insert the value</param>
        ///<param name="value">The value to insert</param>
        public void InsertValue(int position, float value)
        {
            // The position is not range-checked on the managed side.
            int iRet = NativeFmtVect.VEC_FLTCON_InsertValue(this.Handle, 
                position,
                value);
        }

        /// <summary>
        /// Gets a float value from the container at the specified index.
        /// </summary>
        ///<param name="position">Index of the value to get</param>
        public float GetValue(int position)
        {
            float value = 0;
            // A bad position leaves the returned value at 0, since the status code is ignored.
            int iRet = NativeFmtVect.VEC_FLTCON_GetValue(this.Handle, 
                position, 
                ref value);
            return value;
        }

        /// <summary>
        /// Modifies a float value at the specified index.
        /// </summary>
        ///<param name="position">Index of the value to set</param>
        ///<param name="value">The new value</param>
        public void SetValue(int position, float value)
        {
            // Overwrites an existing entry; the position is not checked here.
            int iRet = NativeFmtVect.VEC_FLTCON_SetValue(this.Handle, 
                position, 
                value);
        }

        /// <summary>
        /// Removes the float value at the specified index.
        /// </summary>
        ///<param name="position">Index of the value to remove</param>
        public void RemoveValue(int position)
        {
            // The positions of later entries may shift after a removal.
            NativeFmtVect.VEC_FLTCON_RemoveValue(this.Handle, 
                position);
        }

        /// <summary>
        /// Clears all values from floating-point container.
        /// </summary>
        public void Clear()
        {
            NativeFmtVect.VEC_FLTCON_Clear(this.Handle);
        }
    }
}
