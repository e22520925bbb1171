using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector hatch object.
    /// The ImGearVectorHatch object contains all of the information necessary 
    /// to render a hatched fill pattern for the ImageGear Vector library.
    /// The ImGearVectorHatch hatch object consists of one or more Hatch lines 
    /// that can be individually created and manipulated.
    /// </summary>
    public class ImGearVectorHatch : ImGearVectorObject
    {
        /// <summary>
        /// Vector hatch object constructor.
        /// </summary>
        /// <param name="nativeRef">Native Vector hatch object handle.</param>
        internal ImGearVectorHatch(IntPtr nativeRef)
        {
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the number of lines in the hatch.
        /// </summary>
        public int LineCount
        {
            get
            {
                int count = 0;
                // The count stays 0 if the native call fails.
                int iRet = NativeFmtVect.VEC_HT_GetLineCount(this.Handle, ref count);
                return count;
            }
        }

        /// <summary>
        /// Creates a new hatch line to be used in the ImGearVectorHatch.
        /// </summary>
        public ImGearVectorHatchline CreateLine()
        {
            IntPtr handle = IntPtr.Zero;
            // A failed creation gives a zero handle, which maps to null.
            NativeFmtVect.VEC_HT_CreateLine(this.Handle, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorHatchline(handle)
                : null;
        }

        /// <summary>
        /// Returns the vector hatch line at the specified index.
        /// </summary>
        /// <param name="index">Index to the line.</param>
        public ImGearVectorHatchline GetLine(int index)
        {
            IntPtr handle = IntPtr.Zero;
            // An out-of-range index is expected to give a zero handle, which becomes null.
            int iRet = NativeFmtVect.VEC_HT_GetLine(this.Handle, index, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorHatchline(handle)
                : null;
        }

        /// <summary>
        /// Deletes the vector hatch line at the specified index.
        /// </summary>
        /// <param name="index">Index to the line to delete.</param>
        public void DeleteLine(int index)
        {
            // The indexes of later lines may change after a deletion.
            NativeFmtVect.VEC_HT_DeleteLine(this.Handle, index);
        }
    }
}
