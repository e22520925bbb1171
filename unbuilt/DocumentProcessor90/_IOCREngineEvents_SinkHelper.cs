/*
 * Implements the OCR engine's event interface by passing each PageCompleted callback to
 * m_PageCompletedDelegate. When that field is null, the callback does nothing.
 */
namespace DocumentProcessor90
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IOCREngineEvents_SinkHelper : _IOCREngineEvents
    {
        public _IOCREngineEvents_PageCompletedEventHandler m_PageCompletedDelegate;
        public int m_dwCookie;

        internal _IOCREngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageCompletedDelegate = null;
        }

        /// <summary>
        /// A_3 is by ref, so a value the handler assigns reaches the COM caller; A_1 and A_2 are
        /// forwarded as they are.
        /// </summary>
        public void PageCompleted(int A_1, int A_2, ref bool A_3)
        {
            if (this.m_PageCompletedDelegate != null)
            {
                this.m_PageCompletedDelegate(A_1, A_2, ref A_3);
            }
        }
    }
}
