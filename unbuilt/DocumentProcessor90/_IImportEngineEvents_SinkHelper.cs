/*
 * Implements the import engine's event interface by passing each DocProcessed callback to
 * m_DocProcessedDelegate. When that field is null, the callback does nothing.
 */
namespace DocumentProcessor90
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IImportEngineEvents_SinkHelper : _IImportEngineEvents
    {
        public _IImportEngineEvents_DocProcessedEventHandler m_DocProcessedDelegate;
        public int m_dwCookie;

        internal _IImportEngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DocProcessedDelegate = null;
        }

        /// <summary>
        /// A_3 is by ref, so a value the handler assigns reaches the COM caller; A_1 and A_2 are
        /// forwarded as they are.
        /// </summary>
        public void DocProcessed(int A_1, int A_2, ref bool A_3)
        {
            if (this.m_DocProcessedDelegate != null)
            {
                this.m_DocProcessedDelegate(A_1, A_2, ref A_3);
            }
        }
    }
}
