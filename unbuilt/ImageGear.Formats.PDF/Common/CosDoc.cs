/*
 * Wraps a native document handle taken at construction and frees it through the native release
 * call when the base object's HC cleanup hook runs.
 */
namespace ImageGear.Formats.Common
{
    using ImageGear.Core;
    using ImageGear.Formats.PDF;
    using System;
    using System.Runtime.InteropServices;

    internal sealed class CosDoc : ImGearPDFObject
    {
        /// <summary>
        /// Native release entry point, called from HC with the handle kept in S.
        /// </summary>
        [DllImport("igPDF25nu.dll", CharSet=CharSet.Ansi)]
        private static extern void CCosDoc_Release(IntPtr hCosDoc);

        internal CosDoc(IntPtr handle)
        {
            this.S = handle;
        }
        

        internal override void HC()
        {
            // A zero handle is not released.
            IntPtr Ptr = IntPtr.Zero;
            
            if( !Ptr.Equals(this.S)){ 
                CCosDoc_Release(this.S);
            }
        }
    }
}
