namespace ImageGear.Formats.PDF;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base class for annotations.
/// </summary>
public class ImGearPDFAnnotation : ImGearPDFObject
{
    [DllImport("igPDF25nu.dll")]
    private static extern System.IntPtr CPDAnnotation_GetSubtype(System.IntPtr obj);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDAnnotation_GetRect(System.IntPtr obj, [MarshalAs(UnmanagedType.LPStruct), In, Out] ImGearPDFFixedRect rect);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDAnnotation_SetRect(System.IntPtr obj, [MarshalAs(UnmanagedType.LPStruct), In] ImGearPDFFixedRect rect);

    [DllImport("igPDF25nu.dll")]
    private static extern A.WQC CPDAnnotation_GetFlags(System.IntPtr obj);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDAnnotation_SetFlags(System.IntPtr obj, A.WQC flag);

    /// <summary>
    /// Returns page number for the annotation.
    /// </summary>
    [DllImport("igPDF25nu.dll")]
    internal static extern int CPDAnnotation_GetPageNumber(System.IntPtr obj);

    /// <summary>
    /// Sets page number for the annotation.
    /// </summary>
    [DllImport("igPDF25nu.dll")]
    private static extern void CPDAnnotation_SetPageNumber(System.IntPtr obj, int pageNum);

    [DllImport("igPDF25nu.dll")]
    private static extern void CPDAnnotation_Delete(System.IntPtr obj);

    [DllImport("igPDF25nu.dll")]
    private static extern System.IntPtr CPDAnnotation_GetCosObj(System.IntPtr obj);

    /// <summary>
    /// Constructor. This method is called to create annotation
    /// object based on data returned from PDF engine.
    /// <para>
    /// This class cannot be called by application as constructor
    /// is declared internal.
    /// </para>
    /// </summary>
    /// <param name="A">
    /// Handler for annotation object.
    /// </param>
    internal ImGearPDFAnnotation(System.IntPtr A)
    {
        this.S = A;
    }

    /// <summary>
    /// Constructor.
    /// <para>
    /// This class cannot be called by application as constructor
    /// is declared internal.
    /// </para>
    /// </summary>
    internal ImGearPDFAnnotation() : this(System.IntPtr.Zero)
    {
    }

    /// <summary>
    /// Gets annotation subtype name
    /// </summary>
    public ImGearPDFAtom Type
    {
        get
        {
            // Returns null when the native call throws.
            ImGearPDFAtom result = null;
            try
            {
                result = new ImGearPDFAtom(
                    ImGearPDFAnnotation.CPDAnnotation_GetSubtype(this.S));
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }

            return result;
        }
    }

    /// <summary>
    /// Gets/sets annotation coordinates.
    /// </summary>
    public ImGearPDFFixedRect Rect
    {
        get
        {
            // Filled in place by the engine through the In/Out marshalling; if the call fails, a
            // default rectangle is returned.
            ImGearPDFFixedRect result = new ImGearPDFFixedRect();
            try
            {
                ImGearPDFAnnotation.CPDAnnotation_GetRect(this.S, result);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }

            return result;
        }

        set
        {
            try
            {
                ImGearPDFAnnotation.CPDAnnotation_SetRect(this.S, value);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }
        }
    }

    internal A.WQC CHB
    {
        get
        {
            // Default flags are returned when reading fails.
            A.WQC result = default(A.WQC);
            try
            {
                result = ImGearPDFAnnotation.CPDAnnotation_GetFlags(this.S);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }

            return result;
        }

        set
        {
            try
            {
                ImGearPDFAnnotation.CPDAnnotation_SetFlags(this.S, value);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }
        }
    }

    /// <summary>
    /// Gets/sets 1-based page number for the annotation.
    /// This property returns 0 for annotation that doesn't belong to a page.
    /// </summary>
    public virtual int PageNumber
    {
        get
        {
            // 0 means either no page or a failed read; callers cannot tell the two apart.
            int result = 0;
            try
            {
                result = ImGearPDFAnnotation.CPDAnnotation_GetPageNumber(this.S);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }

            return result;
        }

        set
        {
            try
            {
                ImGearPDFAnnotation.CPDAnnotation_SetPageNumber(this.S, value);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }
        }
    }

    // Discard the annotation.
    internal override void HC()
    {
        // Unlike the other members here this call has no try/catch, so a native failure reaches
        // the caller.
        ImGearPDFAnnotation.CPDAnnotation_Delete(this.S);
    }

    internal ImGearPDFBasObj IHB()
    {
        // Returns the underlying object for this annotation, or null when lookup fails.
        ImGearPDFBasObj result = null;
        try
        {
            result = ImGearPDFBasObj.SE(ImGearPDFAnnotation.CPDAnnotation_GetCosObj(this.S));
        }
        catch (System.Exception ex)
        {
            AR(ex);
        }

        return result;
    }
}
