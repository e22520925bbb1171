/*
 * Delegate with DocProcessed's parameter list, used for managed handlers and not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComVisible(false)]
  public delegate void _IImportEngineEvents_DocProcessedEventHandler([In] int CurrentDoc, [In] int TotalDocs, [In] ref bool Cancel);

}
