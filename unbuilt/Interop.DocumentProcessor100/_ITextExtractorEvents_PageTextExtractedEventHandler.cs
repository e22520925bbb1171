/*
 * Delegate matching PageTextExtracted, so managed code can subscribe to that callback.
 */
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComVisible(false)]
  public delegate void _ITextExtractorEvents_PageTextExtractedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

}
