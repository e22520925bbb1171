using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector layer.  Vector layers allow you to consolidate a group of entities
    /// under one color, line type, fill pattern, line width, state of visibility and Plotted.
    /// </summary>
    public class ImGearVectorLayer : ImGearVectorObject
    {             
        /// <summary>
        /// Vector layer object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector layer object handle.</param>
        internal ImGearVectorLayer(IntPtr nativeRef)
        {
            // The layer handle is stored without copying or taking ownership.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Returns the name of the layer.
        /// </summary>
        /// <returns>The name of the layer.</returns>
        public string Name
        {
            get
            {
                byte[] bytes = new byte[1024];
                // The name is read through a fixed 1024-byte buffer.
                int iRet = NativeFmtVect.VEC_LYR_GetName(this.Handle, bytes, 1024);
                // HandleUtils turns the null-terminated bytes into the name string.
                return HandleUtils.BytesToString(bytes);
            }
            set
            {
                // Unlike the view's SetName, the string goes straight to the native call without
                // manual byte conversion.
                NativeFmtVect.VEC_LYR_SetName(this.Handle, value);
            }
        }

        /// <summary>
        /// Returns the draw color for this layer.
        /// </summary>
        public ImGearVectorColorEx GetDrawColor()
        {
            ImGearVectorColorEx color = new ImGearVectorColorEx();
            // The layer draw colour is exchanged in ABGR order.
            int iRet = NativeFmtVect.VEC_LYR_GetDrawColor_ABGR(this.Handle, ref color);
            return color;
        }

        /// <summary>
        /// Sets the draw color for this layer.
        /// </summary>
        public void SetDrawColor(ImGearVectorColorEx color)
        {
            int iRet = NativeFmtVect.VEC_LYR_SetDrawColor_ABGR(this.Handle, ref color);
        }

        /// <summary>
        /// Returns the fill color for this layer.
        /// </summary>
        public ImGearVectorColorEx GetFillColor()
        {
            ImGearVectorColorEx color = new ImGearVectorColorEx();
            int iRet = NativeFmtVect.VEC_LYR_GetFillColor_ABGR(this.Handle, ref color);
            return color;
        }

        /// <summary>
        /// Sets the color for the filling of an entity.
        /// </summary>
        ///<param name="value">Vector color</param>
        public void SetFillColor(ImGearVectorColorEx value)
        {
            // The colour is passed by ref to match the native pointer parameter.
            NativeFmtVect.VEC_LYR_SetFillColor_ABGR(this.Handle, ref value);
        }

        /// <summary>
        /// Gets or sets the index of the line type currently used by the layer.
        /// </summary>
        public int LinetypeIndex
        {
            get
            {
                int index = 0;
                // This index points into the drawing's linetype table and is not validated here.
                NativeFmtVect.VEC_LYR_GetLinetypeIndex(this.Handle, ref index);
                return index;
            }
            set
            {
                NativeFmtVect.VEC_LYR_SetLinetypeIndex(this.Handle, value);
            }
        }

        /// <summary>
        /// Sets the fill pattern for this layer.
        /// </summary>
        public int FilltypeIndex
        {
            get
            {
                int fillType = 0;
                NativeFmtVect.VEC_LYR_GetFilltypeIndex(this.Handle, ref fillType);
                return fillType;
            }
            set
            {
                // The fill type index is passed through without validation.
                NativeFmtVect.VEC_LYR_SetFilltypeIndex(this.Handle, value);
            }
        }

        /// <summary>
        /// Returns the line width for this layer.
        /// </summary>
        public float LineThickness
        {
            get
            {
                float lineThickness=0.0f;
                int iRet = NativeFmtVect.VEC_LYR_GetLineThickness(this.Handle, ref lineThickness);
                return lineThickness;
            }
            set
            {
                // The thickness is sent unchanged; the status code is ignored.
                int iRet = NativeFmtVect.VEC_LYR_SetLineThickness(this.Handle, value);
            }
        }

        /// <summary>
        /// Allows the application to hide or display a layer.
        /// </summary>
        public bool Hidden
        {
            get
            {
                int flag = 0;
                int iRet = NativeFmtVect.VEC_LYR_GetHiden(this.Handle, ref flag);
                return flag != 0;
            }
            set
            {
                // This flag uses 1 for true, not the -1 convention used elsewhere in these
                // wrappers.
                int iRet = NativeFmtVect.VEC_LYR_SetHiden(this.Handle, 
                    (value ? 1 : 0));
            }
        }

        /// <summary>
        /// Copies the entities in layer to the specified layer.
        /// </summary>
        /// <param name="destinationLayer">Destination layer</param>
        public void CopyTo(ImGearVectorLayer destinationLayer)
        {
            // A null destination layer throws a NullReferenceException here.
            int iRet = NativeFmtVect.VEC_LYR_CopyTo(this.Handle, destinationLayer.Handle);
        }
    }
}
