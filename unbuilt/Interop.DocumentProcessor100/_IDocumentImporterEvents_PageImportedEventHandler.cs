/*
 * Delegate mirroring PageImported's parameters; ComVisible false keeps it out of COM.
 */
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComVisible(false)]
  public delegate void _IDocumentImporterEvents_PageImportedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

}
