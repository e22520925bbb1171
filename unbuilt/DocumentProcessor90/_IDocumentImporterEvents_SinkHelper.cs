/*
 * Implements the importer's event interface by passing each PageImported callback to
 * m_PageImportedDelegate. When that field is null, the callback does nothing.
 */
namespace DocumentProcessor90
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDocumentImporterEvents_SinkHelper : _IDocumentImporterEvents
    {
        public _IDocumentImporterEvents_PageImportedEventHandler m_PageImportedDelegate;
        public int m_dwCookie;

        internal _IDocumentImporterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageImportedDelegate = null;
        }

        /// <summary>
        /// A_3 is by ref, so a value the handler assigns is returned to the COM caller; A_1 and A_2
        /// are passed through unchanged.
        /// </summary>
        public void PageImported(int A_1, int A_2, ref bool A_3)
        {
            if (this.m_PageImportedDelegate != null)
            {
                this.m_PageImportedDelegate(A_1, A_2, ref A_3);
            }
        }
    }
}
