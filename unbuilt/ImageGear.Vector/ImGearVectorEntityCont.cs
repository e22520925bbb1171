using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector entity container.
    /// </summary>
    public class ImGearVectorEntityCont : ImGearVectorObject
    {
        /// <summary>
        /// Vector entity container object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity container object handle.</param>
        internal ImGearVectorEntityCont(IntPtr nativeRef)
        {
            // The container handle may come from a block entity.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the number of entity objects in container.
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                // The count stays 0 on failure.
                NativeFmtVect.VEC_EC_GetEntityCount(this.Handle, ref count);
                return count;
            }
        }

        /// <summary>
        /// Adds an entity object to the container.
        /// </summary>
        ///<param name="entity">Vector entity object</param>
        public void AddEntity(ImGearVectorEntity entity)
        {
            // A null entity throws here; the native side decides what adding a duplicate does.
            int iRet = NativeFmtVect.VEC_EC_AddEntity(this.Handle, 
                entity.Handle);
        }

        /// <summary>
        /// Removes the entity at the specified index.
        /// </summary>
        ///<param name="index">Index of entity.</param>
        public void RemoveEntity(int index)
        {
            // The indexes of later entities may shift.
            int iRet = NativeFmtVect.VEC_EC_RemoveEntity(this.Handle, 
                index); 
        }

        /// <summary>
        /// Gets the entity at the specified index.
        /// </summary>
        /// <param name="index">Index of entity.</param>
        public ImGearVectorEntity GetEntity(int index)
        {
            IntPtr handle = IntPtr.Zero;
            int iRet = NativeFmtVect.VEC_EC_GetEntityEx(this.Handle, index, ref handle);
            // HandleUtils picks the entity subclass for the handle.
            return HandleUtils.GetWrapper(handle);
        }

        /// <summary>
        /// Gets index of the entity container.
        /// </summary>
        ///<param name="entity">Vector entity object</param>
        public int GetEntityIndex(ImGearVectorEntity entity)
        {
            int index = -1;
            // The index stays -1 when the entity is not found.
            int iRet = NativeFmtVect.VEC_EC_GetEntityIndex(this.Handle, entity.Handle, ref index);
            return index;              
        }
    }
}
