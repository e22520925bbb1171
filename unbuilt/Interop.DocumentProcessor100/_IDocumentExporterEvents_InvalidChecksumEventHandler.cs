/*
 * Delegate type for handling the InvalidChecksum callback; ComVisible false hides it from COM.
 */
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComVisible(false)]
  public delegate void _IDocumentExporterEvents_InvalidChecksumEventHandler([In] ref bool Cancel);

}
