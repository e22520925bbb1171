/*
 * Implements the exporter's event interface by forwarding each callback to the matching public
 * delegate field. When a field is null, the callback returns without doing anything, and a by-ref
 * flag the caller passed stays unchanged.
 */
namespace DocumentProcessor90
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDocumentExporterEvents_SinkHelper : _IDocumentExporterEvents
    {
        public _IDocumentExporterEvents_InvalidChecksumEventHandler m_InvalidChecksumDelegate;
        public _IDocumentExporterEvents_PageExportedEventHandler m_PageExportedDelegate;
        /// <summary>
        /// m_dwCookie is set to 0 here and nothing else in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        internal _IDocumentExporterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageExportedDelegate = null;
            this.m_InvalidChecksumDelegate = null;
        }

        /// <summary>
        /// A_1 is passed by ref, so a handler that assigns it sends the new value back to the COM
        /// caller.
        /// </summary>
        public void InvalidChecksum(ref bool A_1)
        {
            if (this.m_InvalidChecksumDelegate != null)
            {
                this.m_InvalidChecksumDelegate(ref A_1);
            }
        }

        /// <summary>
        /// A_3 is by ref, so whatever the handler leaves in it is what the COM source sees.
        /// </summary>
        public void PageExported(int A_1, int A_2, ref bool A_3)
        {
            if (this.m_PageExportedDelegate != null)
            {
                this.m_PageExportedDelegate(A_1, A_2, ref A_3);
            }
        }
    }
}
