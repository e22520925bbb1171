/*
 * Delegate matching PageExported's signature, so handlers receive the page, the total and Cancel.
 */
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComVisible(false)]
  public delegate void _IDocumentExporterEvents_PageExportedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

}
