using System;
using System.Drawing;

namespace ImageGear.Vector
{
    /// <summary>
    /// Provides methods, properties and events used by the Vector view type.
    /// </summary>
    public class ImGearVectorView : ImGearVectorObject
    {
        /// <summary>
        /// Vector view object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector view object handle.</param>
        internal ImGearVectorView(IntPtr nativeRef)
        {
            // The handle is owned by the native engine; this wrapper only stores it and never
            // frees it.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Rotates specified point about its vector.
        /// </summary>
        /// <param name="angle">Angle of rotation in degrees.</param>
        /// <param name="vectorX">The x coordinate of vector to rotate around.</param>
        /// <param name="vectorY">The y coordinate of vector to rotate around.</param>
        /// <param name="vectorZ">The z coordinate of vector to rotate around.</param>
        /// <param name="rotateAboutLookPoint">Rotates the view about its look point instead of the world origin.</param>
        public void Rotate(float angle, float vectorX, float vectorY, float vectorZ, bool rotateAboutLookPoint)
        {
            // The native side takes an integer flag, so true is passed as -1 and false as 0.
            NativeFmtVect.VEC_VIEW_RotateEx(this.Handle, angle, vectorX, vectorY, vectorZ,
                rotateAboutLookPoint ? -1 : 0);
        }

        /// <summary>
        /// Moves view.
        /// </summary>
        /// <param name="offsetX">The offset delta for x direction.</param>
        /// <param name="offsetY">The offset delta for y direction.</param>
        /// <param name="offsetZ">The offset delta for z direction.</param>
        public void Move(float offsetX, float offsetY, float offsetZ)
        {
            // The native status code is captured but not inspected, so a failed move is silent to
            // the caller.
            int iRet = NativeFmtVect.VEC_VIEW_MoveEx(this.Handle, 
                offsetX, offsetY, offsetZ);
        }

        /// <summary>
        /// Internal twin of Move that discards the native status code instead of assigning it.
        /// </summary>
        internal void VEC_VIEW_Move(float offsetX, float offsetY, float offsetZ)
        {
            NativeFmtVect.VEC_VIEW_MoveEx(this.Handle,
                offsetX, offsetY, offsetZ);
        }
        

        /// <summary>
        /// Adjusts the scaling factors for specified view by scale type.
        /// </summary>
        /// <param name="scaleX">Scale factor in x direction.</param>
        /// <param name="scaleY">Scale factor in y direction.</param>
        /// <param name="scaleZ">Scale factor in z direction.</param>
        public void Scale(float scaleX, float scaleY, float scaleZ)
        {
            // Each factor is passed straight through; the wrapper applies no range or zero check.
            int iRet = NativeFmtVect.VEC_VIEW_Scale(this.Handle,
                scaleX,
                scaleY,
                scaleZ);
        }

        /// <summary>
        /// Gets the 4x4 view matrix.
        /// </summary>
        /// <returns>The 4x4 matrix.</returns>
        public float[] GetMatrix()
        {
            // Sixteen floats hold the 4x4 matrix; the native call fills this buffer in place.
            float[] matrix = new float[16];
            NativeFmtVect.VEC_VIEW_GetMatrix(this.Handle, matrix);
            return matrix;
        }

        /// <summary>
        /// Gets the view look point.
        /// </summary>
        public ImGearVectorPoint3D GetLookPoint()
        {
            // The struct is passed by ref so the native call writes the look point into it.
            ImGearVectorPoint3D value = new ImGearVectorPoint3D();
            NativeFmtVect.VEC_VIEW_GetLookPoint(this.Handle, ref value);
            return value;
        }

        /// <summary>
        /// Sets the view look point.
        /// </summary>
        ///<param name="value">Look point</param>
        public void SetLookPoint(ImGearVectorPoint3D value)
        {
            // The point is passed by ref because the native signature takes a pointer, even though
            // it is only read.
            NativeFmtVect.VEC_VIEW_SetLookPoint(this.Handle, 
                ref value);
        }
        /// <summary>
        /// Adjusts the current table scaling and rotation matrix for min/max dimensions of the view.
        /// </summary>
        public void Adjust()
        {
            // Recomputes the view's scaling and rotation from its min/max bounds; the status code
            // is ignored.
            int iRet = NativeFmtVect.VEC_VIEW_Adjust(this.Handle);
        }

        /// <summary>
        /// Sets the 4x4 view matrix.
        /// </summary>
        ///<param name="matrix">Matrix</param>
        public void SetMatrix(float[] matrix)
        {
            // The native call reads the array as a 4x4 matrix, so callers should pass at least 16
            // floats.
            int iRet = NativeFmtVect.VEC_VIEW_SetMatrix(this.Handle, matrix);
        }

        /// <summary>
        /// Returns the background per view properties.
        /// </summary>
        public ImGearVectorColor GetBkGnd()
        {
            // The colour crosses the boundary in ABGR order, as the native function name shows.
            ImGearVectorColor backgroundColor = new ImGearVectorColor();
            int iRet = NativeFmtVect.VEC_VIEW_GetBkGnd_ABGR(this.Handle, ref backgroundColor);
            return backgroundColor;
        }

        /// <summary>
        /// Sets the background properties per view.
        /// </summary>
        ///<param name="backgroundColor">Background color</param>
        public void SetBkGnd(ImGearVectorColor backgroundColor)
        {
            // The colour is passed by value here, unlike the layer and entity setters, which pass
            // it by ref.
            int iRet = NativeFmtVect.VEC_VIEW_SetBkGnd_ABGR(this.Handle, backgroundColor); 
        }

        /// <summary>
        /// Gets the name of the view.
        /// </summary>
        /// <returns>View name.</returns>
        public string GetName()
        {
            // The fixed 1024-byte buffer caps the name length the native call can return.
            byte[] bytes = new byte[1024];
            char[] chars = new char[1024];
            NativeFmtVect.VEC_VIEW_GetName(this.Handle, 
                bytes,
                bytes.Length);
            // Copies byte by byte until the first zero, so the count excludes the terminator.
            int count = 0;
            for (; count < bytes.Length; ++count)
            {
                // Each byte is widened to a char, so only single-byte characters come back
                // unchanged.
                chars[count] = (char)bytes[count];
                if (bytes[count] == 0x0)
                    break;
            }
            // If no zero byte is found, all 1024 bytes become the name.
            return new string(chars, 0, count);
        }
       
       /// <summary>
        /// Sets the name of the view.
        /// </summary>
        ///<param name="viewName">View name</param>
        public void SetName(string viewName)
        {
            // Each char is cut to its low byte, so characters above 255 lose their high bits.
            char[] chars = viewName.ToCharArray();
            // One extra byte is reserved for the zero terminator the native side expects.
            byte[] bytes = new byte[chars.Length + 1];
            int count = 0;
            for (; count < chars.Length; ++count)
            {
                bytes[count] = (byte)chars[count];
            }
            // After the loop, count equals chars.Length, so this writes the terminator into the
            // reserved last byte.
            bytes[count] = 0x0;
            NativeFmtVect.VEC_VIEW_SetName(this.Handle, bytes);
        }

        /// <summary>
        /// The 3D position that the viewer positioned along the view's vector.
        /// </summary>
        public float Focus
        {
            get
            {
                // Stays 0 if the native call fails, because its status code is not checked.
                float distance = 0.0f;
                int iRet = NativeFmtVect.VEC_VIEW_GetFocus(this.Handle, ref distance);                
                return distance;
            }
            set
            {
                NativeFmtVect.VEC_VIEW_SetFocus(this.Handle, value);
            }
        }

        /// <summary>
        /// Retrieves the bounding box of this Vector view.
        /// </summary>
        public ImGearVectorMinMax GetMinMax()
        {
            ImGearVectorMinMax box = new ImGearVectorMinMax();
            NativeFmtVect.VEC_VIEW_GetMinMax(this.Handle, ref box);
            return box;
        }

        /// <summary>
        /// Sets the view's bounding box information,
        /// allowing the rendering process to position the view properly
        /// relative to the larger drawing in which it's stored.
        /// </summary>
        public void SetMinMax(ImGearVectorMinMax bounds)
        {
            // The bounds struct is passed by ref to match the native pointer parameter.
            NativeFmtVect.VEC_VIEW_SetMinMax(this.Handle, ref bounds);
        }

        /// <summary>
        /// Retrives a value that indicates whether the view's content should include the
        /// layers that are currently marked as hidden.
        /// </summary>
        public bool DisplayHiddenLayers
        {
            get
            {
                int result = 0;
                NativeFmtVect.VEC_VIEW_GetDisplayHiddenLayers(this.Handle, ref result); 
                // Any nonzero native value counts as true.
                return result != 0;
            }
            set
            {
                // True is sent as -1, matching the flag convention used throughout these wrappers.
                NativeFmtVect.VEC_VIEW_DisplayHiddenLayers(this.Handle, 
                    value ? -1 : 0);
            }
        }

        /// <summary>
        /// Gets the entity container containing the archived entities to be rendered
        /// when this view is displayed.
        /// </summary>
        public ImGearVectorEntity Content
        {
            get
            {
                IntPtr handle = IntPtr.Zero;
                NativeFmtVect.VEC_VIEW_GetContent(this.Handle, ref handle);
                // HandleUtils picks the wrapper type for the handle, so callers may get an entity
                // subclass.
                return HandleUtils.GetWrapper(handle);
            }
            set
            {
                // A null value throws a NullReferenceException here before the native call is
                // made.
                NativeFmtVect.VEC_VIEW_SetContent(this.Handle, value.Handle);
            }
        }

        /// <summary>
        /// Indicates whether lighting is performed during rendering.
        /// </summary>
        public bool LightingEnabled
        {
            get
            {
                // Stays 0, meaning disabled, if the native call leaves it unset.
                int enabled = 0;
                NativeFmtVect.VEC_VIEW_GetLighting(this.Handle, ref enabled);
                return enabled != 0;
            }
            set
            {
                NativeFmtVect.VEC_VIEW_SetLighting(this.Handle,
                    value ? -1 : 0);
            }
        }

        /// <summary>
        /// Gets the maximum number of light sources that the view can use.
        /// </summary>
        public int MaxLights
        {
            get
            {
                int maxLights = 0;
                // The native call writes the limit into this variable; 0 remains if nothing is
                // written.
                int iRet = NativeFmtVect.VEC_VIEW_GetMaxLights(this.Handle, ref maxLights); 
                return maxLights;
            }
        }

        /// <summary>
        /// Gets the lights used by the view.
        /// </summary>
        /// <param name="index">Index of the light to retrieve.</param>
        public ImGearVectorLightSource GetLightSource(int index)
        {
            IntPtr handle = IntPtr.Zero;
            // Index bounds are left to the native side; a zero handle comes back as null.
            NativeFmtVect.VEC_VIEW_GetLight(this.Handle, index, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorLightSource(handle)
                : null;
        }

        /// <summary>
        /// Gets or sets the RBG value of the ambient light.
        /// </summary>
        public float[] AmbientColor
        {
            get
            {
                // Three floats hold the red, green and blue ambient components.
                float[] colors = new float[3];
                int iRet = NativeFmtVect.VEC_VIEW_GetAmbientColor(this.Handle, colors); 
                return colors;
            }
            set
            {
                // The array goes to the native call as is, so it should hold at least three
                // floats.
                NativeFmtVect.VEC_VIEW_SetAmbientColor(this.Handle, value);
            }
        }

        /// <summary>
        /// Converts an array of 3D world coordinates into an array of 2D screen coordinates.
        /// </summary>
        ///<param name="worldCoordinates">3D Coordinates point</param>
        public Point[] ToScreen(ImGearVectorPoint3D[] worldCoordinates)
        {
            // Points are flattened as x,y,z triples; for example, 2 points fill 6 floats.
            float[] coordinates = new float[worldCoordinates.Length * 3];
            for (int idx = 0, coordIdx = 0; idx < worldCoordinates.Length; ++idx)
            {
                coordinates[coordIdx++] = worldCoordinates[idx].m_x;
                coordinates[coordIdx++] = worldCoordinates[idx].m_y;
                coordinates[coordIdx++] = worldCoordinates[idx].m_z;
            }
            // Sized at three ints per point, though only the first two ints of each triple are
            // read back.
            int[] screenCoordinates = new int[coordinates.Length];
            // Passes the point count, not the float count, to the native call.
            int iRet = NativeFmtVect.VEC_VIEW_To_ScreenN(this.Handle, 
                coordinates,
                worldCoordinates.Length,
                screenCoordinates);

            Point[] retValue = new Point[worldCoordinates.Length];
            // Reads consecutive X,Y pairs; for point i this means indexes 2i and 2i+1.
            for (int idx = 0, coordIdx = 0; idx < worldCoordinates.Length; ++idx)
            {
                retValue[idx].X = screenCoordinates[coordIdx++];
                retValue[idx].Y = screenCoordinates[coordIdx++];
            }            
            return retValue;
        }

        /// <summary>
        /// Enables or disables back or front face culling for this view.
        /// </summary>
        public ImGearVectCullFace CullFace
        {
            get
            {
                ImGearVectCullFace cullFace;
                // The native call writes straight into the enum through an out parameter.
                NativeFmtVect.VEC_VIEW_GetCullFace(Handle, out cullFace);
                return cullFace;
            }
            set
            {
                NativeFmtVect.VEC_VIEW_SetCullFace(Handle, value);
            }
        }
        /// <summary>
        /// Gets or sets the fraction of the available view size to use in drawing. 
        /// The default value is 0.9.
        /// </summary>
        public float LayoutFactor
        {
            get
            {
                float value;
                // The value is returned unchanged even when the native call fails.
                int iRet = NativeFmtVect.VEC_VIEW_GetLayoutFactor(Handle, out value); 
                return value;
            }
            set
            {
                int iRet = NativeFmtVect.VEC_VIEW_SetLayoutFactor(Handle, value); 
            }
        }
    }
}
