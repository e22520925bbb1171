using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector entity insertion.
    /// </summary>
    public class ImGearVectorEntityInsertion : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity insertion object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity insertion object handle.</param>
        internal ImGearVectorEntityInsertion(IntPtr nativeRef) : base(nativeRef) { }

        /// <summary>
        /// Gets or sets the block referenced by this insertion.
        /// </summary>
        public ImGearVectorEntity BlockRef
        {
            get
            {
                IntPtr handle = IntPtr.Zero;
                NativeFmtVect.VEC_ENTINS_GetBlockRef(this.Handle,
                    ref handle);
                // The block is always wrapped as ImGearVectorEntityBlock, not resolved by its
                // type.
                return handle != System.IntPtr.Zero ?
                    new ImGearVectorEntityBlock(handle)
                    : null;
            }
            set
            {
                // A null value throws here, unlike Layer, which sends a zero handle.
                int iRet = NativeFmtVect.VEC_ENTINS_SetBlockRef(this.Handle, value.Handle);
            }
        }
    }
}
