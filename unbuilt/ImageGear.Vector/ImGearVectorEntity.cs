using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Provides methods, properties and events used to manipulate the
    /// ImGearVectorEntity object.
    /// </summary>
    public class ImGearVectorEntity : ImGearVectorObject
    {                    
        /// <summary>
        /// Vector entity object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector entity object handle.</param>
        internal ImGearVectorEntity(IntPtr nativeRef)
        {
            // The base class only stores the handle; subclasses pass theirs through it.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the type of this ImGearVectorEntity object.
        /// </summary>
        public ImGearVectEntities Type
        {
            get
            {
                // Stays UNKNOWN if the native call fails.
                ImGearVectEntities type = ImGearVectEntities.UNKNOWN;
                int iRet = NativeFmtVect.VEC_ENT_GetEntityType(this.Handle, ref type);
                return type;
            }
        }

        /// <summary>
        /// Gets or sets the identifier (ID) for this ImGearVectorEntity object.
        /// </summary>
        public string Id
        {
            get
            {
                byte[] bytes = new byte[1024];
                // The ID is read through a 1024-byte buffer.
                int iRet = NativeFmtVect.VEC_ENT_GetID(this.Handle, bytes, 1024);
                return HandleUtils.BytesToString(bytes);
            }
            set
            {
                NativeFmtVect.VEC_ENT_SetID(this.Handle, value);
            }
        }

        /// <summary>
        /// Gets or sets whether this ImGearVectorEntity object is selected or not.
        /// </summary>
        public bool Selected
        {
            get
            {
                int result = 0;
                NativeFmtVect.VEC_ENT_GetSelected(this.Handle, ref result); 
                return result != 0;
            }
            set
            {
                // True is sent as -1.
                NativeFmtVect.VEC_ENT_SetSelected(this.Handle, value ? -1 : 0); 
            }
        }

        /// <summary>
        /// Gets or sets whether the entity is deleted.
        /// </summary>
        public bool Deleted
        {
            get
            {
                int result = 0;
                int iRet = NativeFmtVect.VEC_ENT_GetDeleted(this.Handle, ref result); 
                return result != 0;
            }
            set
            {
                // Sets a deleted flag through the native call; this wrapper does not remove the
                // entity from any container.
                NativeFmtVect.VEC_ENT_SetDeleted(this.Handle, value ? -1 : 0); 
            }
        }

        /// <summary>
        /// Gets or sets the layer to which the entity belongs.
        /// </summary>
        public ImGearVectorLayer Layer
        {
            get
            {
                IntPtr handle = IntPtr.Zero;
                NativeFmtVect.VEC_ENT_GetLayer(this.Handle, ref handle);
                // Each read wraps the handle in a new layer object, so two reads give different
                // wrapper instances.
                return (handle) != System.IntPtr.Zero ? 
                    new ImGearVectorLayer(handle)
                    : null;
            }
            set
            {
                // Null is sent as a zero handle rather than throwing.
                int iRet = NativeFmtVect.VEC_ENT_SetLayer(this.Handle, 
                    value == null ? IntPtr.Zero : value.Handle);
                
            }
        }  

        /// <summary>
        /// Gets the minimal and maximal dimension of entity.
        /// </summary>
        public ImGearVectorMinMax GetMinMax()
        {
            ImGearVectorMinMax box = new ImGearVectorMinMax();
            NativeFmtVect.VEC_ENT_GetMinMax(this.Handle, ref box);
            return box;
        }

        /// <summary>
        /// Copies entity object to another ImGearVectorEntity object.
        /// </summary>
        ///<param name="destinationEntity">Destination entity</param>
        public void CopyTo(ImGearVectorEntity destinationEntity)
        {
            // A null destination throws a NullReferenceException here.
            NativeFmtVect.VEC_ENT_CopyTo(this.Handle, destinationEntity.Handle);
        }

        /// <summary>
        /// Sets flag indicating that entity is not actual any more.
        /// </summary>
        public void SetDirty()
        {
            // Marks the entity as needing an update; nothing is recomputed here.
            NativeFmtVect.VEC_ENT_SetDirty(this.Handle);
        }

        /// <summary>
        /// Returns flags indicating which attributes have been overridden for this entity.
        /// </summary>
        public int AttribFlags
        {
            get
            {
                int value = 0;
                // The value is a bit set of overridden attributes, returned raw.
                int iRet = NativeFmtVect.VEC_ENT_GetAttribFlags(this.Handle, ref value);
                return value;
            }
        }

        /// <summary>
        /// Removes a specific attribute's overriding flag.
        /// </summary>
        ///<param name="attributeType">Attribute type</param>
        public void RemoveAttrib(ImGearVectAttrib attributeType)
        {
            // Clears the override for this attribute type.
            NativeFmtVect.VEC_ENT_RemoveAttrib(this.Handle, 
                attributeType);
        }

        /// <summary>
        /// Gets the color used when drawing an object.
        /// </summary>
        public ImGearVectorColorEx GetDrawColor()
        {
            ImGearVectorColorEx color = new ImGearVectorColorEx();
            // The draw colour is exchanged by ref in ABGR order.
            NativeFmtVect.VEC_ENT_GetDrawColor_ABGR(this.Handle, ref color);
            return color;
        }

        /// <summary>
        /// Sets the color for the drawing routine for the designated entity.
        /// </summary>
        ///<param name="value">Vector color</param>
        public void SetDrawColor(ImGearVectorColorEx value)
        {
            NativeFmtVect.VEC_ENT_SetDrawColor_ABGR(this.Handle, ref value);
        }
       
        /// <summary>
        /// Gets the color used when filling an object.
        /// </summary>
        public ImGearVectorColorEx GetFillColor()
        {
            ImGearVectorColorEx color = new ImGearVectorColorEx();
            int iRet = NativeFmtVect.VEC_ENT_GetFillColor_ABGR(this.Handle, ref color);
            return color;
        }

        /// <summary>
        /// Sets the color for the filling of an entity.
        /// </summary>
        ///<param name="value">Vector color</param>
        public void SetFillColor(ImGearVectorColorEx value)
        {                   
            NativeFmtVect.VEC_ENT_SetFillColor_ABGR(this.Handle, ref value);
        }

      
        /// <summary>
        /// Gets the currently-used linetype index for this entity.
        /// </summary>
        public int GetLinetypeIndex()
        {
            int index=0;
            // The index stays 0 if the native call leaves it unset.
            NativeFmtVect.VEC_ENT_GetLinetypeIndex(this.Handle, ref index);
            return index;

        }

        /// <summary>
        /// Sets the index of the line type currently used by the entity.
        /// </summary>
        ///<param name="index">Index of the line type</param>
        public void SetLinetypeIndex(int index)
        {
           int iRet = NativeFmtVect.VEC_ENT_SetLinetypeIndex(this.Handle, 
               index); 
        }

        /// <summary>
        /// Gets the filltype index of the entity.
        /// </summary>
        public int GetFilltypeIndex()
        {
            int fillType=0;
            int iRet = NativeFmtVect.VEC_ENT_GetFilltypeIndex(this.Handle, ref fillType);
            return fillType;
        }

        /// <summary>
        /// Sets the index of the fill type currently used by the entity.
        /// </summary>
        ///<param name="index">Index of the fill type</param>
        public void SetFilltypeIndex(int index)
        {
            NativeFmtVect.VEC_ENT_SetFilltypeIndex(this.Handle, 
                index);
        }           

        /// <summary>
        /// Gets the line thickness value.
        /// </summary>
        public float GetLineThickness()
        {
            float lineThickness = 0.0f;
            int iRet = NativeFmtVect.VEC_ENT_GetLineThickness(this.Handle, ref lineThickness);
            return lineThickness;
        }
        
        /// <summary>
        /// Sets the line width to specified value.
        /// </summary>
        ///<param name="value">The specified line thickness value.</param>
        public void SetLineThickness(float value)
        {
            int iRet = NativeFmtVect.VEC_ENT_SetLineThickness(this.Handle, 
                value);
        }
               
        /// <summary>
        /// Modifies the inherited matrix to move the origin of an entity.
        /// </summary>
        ///<param name="offsetX">Offset in x direction</param>
        ///<param name="offsetY">Offset in y direction</param>
        ///<param name="offsetZ">Offset in z direction</param>
        ///<param name="transformBeforeMoving">Perform transformation before moving entity or not</param>
        public void Move(float offsetX, float offsetY, float offsetZ, bool transformBeforeMoving)
        {
            // The boolean becomes a -1 or 0 flag that chooses whether to transform before moving.
            NativeFmtVect.VEC_ENT_MoveEx(this.Handle, 
                offsetX, 
                offsetY,
                offsetZ,
                transformBeforeMoving ?
                    -1
                    : 0);
        }

        /// <summary>
        /// Modifies the scaling factors for specified entity by scale type.
        /// </summary>
        /// <param name="scaleX">The scale factor in x direction.</param>
        /// <param name="scaleY">The scale factor in y direction.</param>
        /// <param name="scaleZ">The scale factor in z direction.</param>
        /// <param name="transformBeforeScaling">Indicates whether to perform the transformation before scaling.</param>
        public void Scale(float scaleX, float scaleY, float scaleZ, bool transformBeforeScaling)
        {
            // The boolean becomes a -1 or 0 flag; the factors are not validated.
            int iRet = NativeFmtVect.VEC_ENT_ScaleEx(this.Handle, 
                scaleX,
                scaleY,
                scaleZ,
                transformBeforeScaling ?
                    -1
                    : 0);
        }

        /// <summary>
        /// Rotates the point around its vector.
        /// </summary>
        ///<param name="angle">Angle of rotation in degrees.</param>
        ///<param name="vectorX">The x coordinate of vector to rotate around.</param>
        ///<param name="vectorY">The y coordinate of vector to rotate around.</param>
        ///<param name="vectorZ">The z coordinate of vector to rotate around.</param>
        ///<param name="transformBeforeRotating">Indicates whether perform the transformation before rotating.</param>
        public void Rotate(float angle, float vectorX, float vectorY, float vectorZ,
            bool transformBeforeRotating)
        {
            // The angle is in degrees; the boolean becomes a -1 or 0 flag.
            int iRet = NativeFmtVect.VEC_ENT_RotateEx(this.Handle, 
                angle,
                vectorX,
                vectorY,
                vectorZ,
                transformBeforeRotating ? -1 : 0);
        }

        /// <summary>
        /// Gets the 4x4 entity plane transformation matrix.
        /// </summary>
        /// <returns>The 4x4 matrix.</returns>
        public float[] GetMatrix()
        {            
            // The plane matrix is 4x4, so 16 floats.
            float[] matrix = new float[16];
            int iRet = NativeFmtVect.VEC_ENT_GetMatrix(this.Handle, matrix);
            return matrix;            
        }

        /// <summary>
        /// Sets the 4x4 entity plane transformation matrix.
        /// </summary>
        ///<param name="matrix">The 4x4 matrix.</param>
        public void SetMatrix(float[] matrix)
        {
            // The array should hold 16 floats.
            NativeFmtVect.VEC_ENT_SetMatrix(this.Handle, matrix);           
        }        
    }
}
