using A;
using ImageGear.Core;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ImageGear.Formats.PDF
{
 /// <summary>
 /// The ImGearPDFObject abstract class encapsulates a PDF object.
 /// </summary>
 public abstract class ImGearPDFObject: Object, IDisposable
 {
  #region Internal Members

  /// <summary>
  /// Every P/Invoke in these wrappers binds to this one native library.
  /// </summary>
  internal const string Q = "igPDF25nu.dll";
  /// <summary>
  /// Native handle owned by the wrapper; it is reset to zero once disposal has run.
  /// </summary>
  internal IntPtr S;
  private bool disposed;

  /// <summary>
  /// Frees the native object behind S; it is called only from an explicit Dispose, never from the
  /// finalizer.
  /// </summary>
  internal abstract void HC();

  internal ImGearPDFObject()
  {
   S = IntPtr.Zero;
  }

  internal static readonly UBB R = new UBB(BVC.B(540), BVC.B(567));

  /// <summary>
  /// The finalizer
  /// </summary>
  /// <remarks>
  /// While referencing a destructor in C#, generates a call by the compiler to <c>Finalize</c> in the 
  /// generated CIL. Hence "it's confusing nomenclature."
  /// </remarks>
  ~ImGearPDFObject()
  {
   Dispose(false);
  }

  #region IDisposable

  /// <summary>
  /// Releases internally allocated memory
  /// </summary>
  public virtual void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
  }
  #endregion

  private void Dispose(bool disposing)
  {
   // This guard makes a repeated Dispose a no-op, so HC never runs twice on one handle.
   if (!disposed)
   {
    // On the finalizer path the handle is only cleared, never deleted.
    if (disposing)
    {
     HC();
    }
    S = IntPtr.Zero;
   }
   disposed = true;
  }

  /// <summary>
  /// Always throws. The engine's own error text is preferred when a handle exists and a message is
  /// recorded; otherwise the managed message is used, with a fixed fallback if that is empty.
  /// </summary>
  internal void AR(Exception exception)
  {
   if (S != IntPtr.Zero)
   {
    StringBuilder stringBuilder = new StringBuilder(256);
    ImGearPDFObject.CPDFBase_GetErrorStatus(S, stringBuilder, 256u);
    if (stringBuilder.Length != 0)
    {
     ImGearException.ThrowError(ImGearErrorCodes.PDFError, stringBuilder.ToString());
    }
   }
   ImGearException.ThrowError(ImGearErrorCodes.PDFError, (exception.Message.Length != 0) ? exception.Message : BVC.B(513));
  }

  internal void BR()
  {
   StringBuilder stringBuilder = new StringBuilder(256);
   // The status is read before the level, and a zero status means no error, whatever the level.
   int errorStatus = ImGearPDFObject.CPDFBase_GetErrorStatus(S, stringBuilder, 256u);
   XQC errorLevel = (XQC)ImGearPDFObject.CPDFBase_GetErrorLevel(S);
   if (errorStatus != 0)
   {
    if (errorLevel == XQC.B)
    {
     // On an error of this level the native object is released before the throw; the handle is
     // cleared and the wrapper is marked disposed.
     HC();
     S = IntPtr.Zero;
     disposed = true;
     ImGearException.ThrowError(ImGearErrorCodes.PDFError, stringBuilder.ToString());
     return;
    }
    // Warnings are reported only when a warning handler is subscribed; otherwise they are dropped.
    if (errorLevel == XQC.C && ImGearWarning.AddWarning != null)
    {
     ImGearWarning.D(ImGearErrorCodes.PDFError, stringBuilder.ToString());
    }
   }
  }
  #endregion // Internal Members

  #region Public Members

  #region Functions

  [DllImport(Q, EntryPoint = "CPDFBase_GetErrorLevel", CharSet = CharSet.Ansi)]
  internal static extern int CPDFBase_GetErrorLevel(IntPtr S);

  [DllImport(Q, EntryPoint = "CPDFBase_GetErrorStatus", CharSet = CharSet.Ansi)]
  internal static extern int CPDFBase_GetErrorStatus(IntPtr S, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buffer, uint count);

  #endregion // Functions

  #endregion // Public Members
 }
}
