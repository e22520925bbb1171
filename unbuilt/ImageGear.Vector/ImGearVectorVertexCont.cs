using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector vertex container.
    /// </summary>
    public class ImGearVectorVertexCont : ImGearVectorObject
    {
        /// <summary>
        /// Vector vertex container object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector vertex container object handle</param>
        internal ImGearVectorVertexCont(IntPtr nativeRef)
        {
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Initializes the vertex container.
        /// </summary>
        /// <param name="vertexCount">Number of vertices.</param>
        public void Init(int vertexCount)
        {
            // Setting up the container with a vertex count is left entirely to the native side.
            int iRet = NativeFmtVect.VEC_VERTEX_CON_Init(this.Handle, vertexCount);
        }

        /// <summary>
        /// Gets number of vertices
        /// </summary>
        public int Count
        {
            get
            {
                int count = 0;
                int iRet = NativeFmtVect.VEC_VERTEX_CON_GetCount(this.Handle, ref count);
                return count;
            }
        }

        /// <summary>
        /// Creates a new vertex in the container.
        /// </summary>        
        public int CreateVertex()
        {
            int index = 0;
            // The native call reports the new vertex's index through this variable.
            int iRet = NativeFmtVect.VEC_VERTEX_CON_CreateVertex(this.Handle, ref index);
            return index;
        }

        /// <summary>
        /// Returns the vertex specifed by the index in the container.
        /// </summary>
        /// <param name="index">Vertex index in the container</param>
        public ImGearVectorVertex GetVertex(int index)
        {
            ImGearVectorVertex vertex = new ImGearVectorVertex();
            // Fills the vertex struct by ref; an invalid index leaves it at its defaults.
            int iRet = NativeFmtVect.VEC_VERTEX_CON_GetVertex(this.Handle, 
                index, 
                ref vertex);
            return vertex;
        }

        /// <summary>
        /// Sets the vertex in the container specifed by the index.
        /// </summary>
        /// <param name="index">Vertex index in the container</param>
        /// <param name="vertexValue">Vertex value</param>
        public void SetVertex(int index, ImGearVectorVertex vertexValue)
        {
            // The vertex is passed by ref to match the native pointer parameter.
            int iRet = NativeFmtVect.VEC_VERTEX_CON_SetVertex(this.Handle, 
                index, 
                ref vertexValue);
        }

        /// <summary>
        /// Clears all vertices from the container.
        /// </summary>
        public void Clear()
        {
            NativeFmtVect.VEC_VERTEX_CON_Clear(this.Handle);
        }

        /// <summary>
        /// Gets the type of attribute stored at the specified index.
        /// </summary>
        /// <param name="index">The Vertex container index</param>
        public ImGearVectVertexData GetAttribType(int index)
        {
            // The same native call also returns the value, which this method discards.
            float attributeValue = 0.0f;
            ImGearVectVertexData type = ImGearVectVertexData.NONE;
            // Type stays NONE if the native call does not set it.
            int iRet = NativeFmtVect.VEC_VERTEX_CON_GetAttr(this.Handle, 
                index, 
                ref type,
                ref attributeValue);
            return type;
        }
        /// <summary>
        /// Gets the value of data stored at the specified index.
        /// </summary>
        /// <param name="index">The Vertex container index</param>
        /// <returns>The value of data stored at the specified index.</returns>
        public float GetAttribValue(int index)
        {
            // Shares its native call with GetAttribType but returns only the value.
            float attributeValue = 0.0f;
            ImGearVectVertexData type = ImGearVectVertexData.NONE;
            int iRet = NativeFmtVect.VEC_VERTEX_CON_GetAttr(this.Handle,
                index,
                ref type,
                ref attributeValue);
            return attributeValue;

        }
        /// <summary>
        /// Sets the type and value of data at the specified index.
        /// </summary>
        /// <param name="index">The Vertex container index</param>
        /// <param name="attributeType">The type of data to set</param>
        /// <param name="attributeValue">The value of the data to set</param>
        public void SetAttrib(int index, ImGearVectVertexData attributeType, float attributeValue)
        {
            int iRet = NativeFmtVect.VEC_VERTEX_CON_SetAttr(this.Handle,
                index,
                attributeType,
                attributeValue);
        }

        /// <summary>
        /// Gets the hidden flag
        /// </summary>
        /// <param name="index">The Vertex container index</param>
        /// <returns>Whether the vertex is hidden</returns>
        public bool GetHidden(int index)
        {
            int hidden = 0;
            int iRet = NativeFmtVect.VEC_VERTEX_CON_GetHidden(this.Handle,
                index,
                ref hidden);
            // Any nonzero native value means hidden.
            return hidden != 0;
                
        }
        /// <summary>
        /// Sets the hidden flag.
        /// </summary>
        /// <param name="index">The Vertext container index.</param>
        /// <param name="hidden">True to hide, false otherwise.</param>
        public void SetHidden(int index, bool hidden)
        {
            // True is sent as -1.
            NativeFmtVect.VEC_VERTEX_CON_SetHidden(this.Handle,
                index,
                hidden ? -1 : 0);
        }
    }
}
