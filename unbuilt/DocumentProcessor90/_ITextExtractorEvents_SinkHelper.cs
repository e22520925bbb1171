/*
 * Implements the text extractor's event interface by passing each PageTextExtracted callback to
 * m_PageTextExtractedDelegate. When that field is null, the callback does nothing.
 */
namespace DocumentProcessor90
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ITextExtractorEvents_SinkHelper : _ITextExtractorEvents
    {
        public _ITextExtractorEvents_PageTextExtractedEventHandler m_PageTextExtractedDelegate;
        public int m_dwCookie;

        internal _ITextExtractorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageTextExtractedDelegate = null;
        }

        /// <summary>
        /// A_3 is by ref, so a value the handler assigns is returned to the COM caller; A_1 and A_2
        /// are forwarded as they are.
        /// </summary>
        public void PageTextExtracted(int A_1, int A_2, ref bool A_3)
        {
            if (this.m_PageTextExtractedDelegate != null)
            {
                this.m_PageTextExtractedDelegate(A_1, A_2, ref A_3);
            }
        }
    }
}
