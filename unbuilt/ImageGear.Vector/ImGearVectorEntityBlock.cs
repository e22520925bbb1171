using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector entity block.
    /// </summary>
    public class ImGearVectorEntityBlock : ImGearVectorEntity
    {
        /// <summary>
        /// Vector entity block object constructor.
        /// </summary>
        /// <param name="handle">Native vector entity block object handle</param>
        internal ImGearVectorEntityBlock(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Gets entity container for the entity block.
        /// </summary>
        public virtual ImGearVectorEntityCont GetEntityCont()
        {
            // This method is virtual, so derived entities can supply their container differently.
            IntPtr handle = IntPtr.Zero;
            int iRet = NativeFmtVect.VEC_ENTBLOCK_GetEntityContEx(this.Handle, ref handle);
            // A zero handle means there is no container and gives null.
            return  (handle != System.IntPtr.Zero) ?
                new ImGearVectorEntityCont(handle)
                : null;
        }       

        /// <summary>
        /// Gets or sets the name of this entity block.
        /// </summary>
        public string Name
        {
            get
            {
                byte[] bytes = new byte[1024];
                // The block name is read through a buffer whose length is passed to the native
                // call.
                int iRet = NativeFmtVect.VEC_ENTBLOCK_GetName(this.Handle, 
                    bytes,
                    bytes.Length);
                return HandleUtils.BytesToString(bytes);
            }
            set
            {
                // The string goes straight to the native call.
                NativeFmtVect.VEC_ENTBLOCK_SetName(this.Handle, value);
            }
        }

    }
}
