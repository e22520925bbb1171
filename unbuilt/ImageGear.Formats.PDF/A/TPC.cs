/*
 * Wraps a native engine reached through P/Invoke into igPDF25nu.dll to convert PostScript to PDF,
 * either file to file or from an in-memory stream into a new stream. The constructor creates the
 * engine, and only when the returned flag is false does it register the resource, font, ATM, ICC,
 * startup, VM and temp paths and then call SQ. The handle stored in S is passed to every later
 * native call, and HC deletes it. YGB is a static check for the three files the constructor points
 * the engine at.
 */
namespace A;

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ImageGear.Core;
using ImageGear.Formats.PDF;

internal class TPC : ImageGear.Formats.PDF.ImGearPDFObject
{
    [DllImport("igPDF25nu.dll")]
    private static extern int CPSEngine_GetInitCount(nint engine);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern nint CPSEngine_Create(uint docId, out bool doneInit);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_AddResourcePath(nint engine, int flag, [MarshalAs(UnmanagedType.LPStr)] string resourceFolder);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_AddHostFontPath(nint engine, int flag, [MarshalAs(UnmanagedType.LPStr)] string path);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_SetATMFile(nint engine, [MarshalAs(UnmanagedType.LPStr)] string atmName);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_SetICCProfilePath(nint engine, [MarshalAs(UnmanagedType.LPStr)] string profilePathAndName);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_SetStartupFile(nint engine, [MarshalAs(UnmanagedType.LPStr)] string fileName);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_SetVMFile(nint engine, [MarshalAs(UnmanagedType.LPStr)] string fileName);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_SetTempDir(nint engine, [MarshalAs(UnmanagedType.LPStr)] string tempDir);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_Delete(nint engine);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPS_HandleCatch();

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern int CPSEngine_ConvertPStoPDF_file(nint engine, [MarshalAs(UnmanagedType.LPStr)] string inputFile, int pdfMaxDepth, int pdfMinDepth, [MarshalAs(UnmanagedType.LPStr)] string outputFile, bool b, [MarshalAs(UnmanagedType.LPStr)] StringBuilder buf);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern int CPSEngine_ConvertPStoPDF_buf(nint engine, [MarshalAs(UnmanagedType.LPArray)] byte[] input, int numBytes, int pdfMaxDepth, int pdfMinDepth, [MarshalAs(UnmanagedType.LPStr)] string password, bool b, [MarshalAs(UnmanagedType.LPArray)] byte[] outputBuffer, int timeout);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_InitializePS(nint engine);

    [DllImport("igPDF25nu.dll", CharSet = CharSet.Ansi)]
    private static extern void CPSEngine_TerminatePS(nint engine);

    private static readonly string ATM_NAME = BVC.B(4073);

    private static readonly string STARTUP_FILE = BVC.B(4096);
    private static readonly string VM_FILE = BVC.B(4125);

    private static readonly string FONTS_SUBDIRECTORY = BVC.B(4136);

    private static readonly string ICC_PROFILE_PATH = BVC.B(4149);

    /// <summary>
    /// All three files are checked even after one is missing, so each missing file gets its own
    /// warning, and the result is false if any file is absent. The folder is used as given, without
    /// the suffix check the constructor makes, so a folder not ending in BVC.B(462) yields
    /// different paths than the constructor would build.
    /// </summary>
    internal static bool YGB(string folder)
    {
        bool result = true;

        if (!File.Exists(folder + ATM_NAME))
        {
            // A warning is raised only when AddWarning is non-null; the result turns false either
            // way.
            if (ImGearWarning.AddWarning != null)
            {
                ImGearWarning.D(ImGearErrorCodes.CPS_NECESSARY_ERROR, BVC.B(3948) + ATM_NAME + BVC.B(4053));
            }

            result = false;
        }

        if (!File.Exists(folder + STARTUP_FILE))
        {
            if (ImGearWarning.AddWarning != null)
            {
                ImGearWarning.D(ImGearErrorCodes.CPS_NECESSARY_ERROR, BVC.B(3948) + STARTUP_FILE + BVC.B(4053));
            }

            result = false;
        }

        if (!File.Exists(folder + VM_FILE))
        {
            if (ImGearWarning.AddWarning != null)
            {
                ImGearWarning.D(ImGearErrorCodes.CPS_NECESSARY_ERROR, BVC.B(3948) + VM_FILE + BVC.B(4053));
            }

            result = false;
        }

        return result;
    }

    public TPC(string resourceFolder)
    {
        try
        {
            bool flag;
            // Creates the engine with document id 0; the setup below runs only when flag comes
            // back false.
            this.S = TPC.CPSEngine_Create(0U, out flag);
            if (!flag)
            {
                string text = resourceFolder;
                // The suffix is added only when missing, so a folder passed with or without it
                // yields the same paths below.
                if (!text.EndsWith(BVC.B(462)))
                {
                    text += BVC.B(462);
                }

                // Registered twice: the folder itself under flag 0 and its fonts subdirectory
                // under flag 1.
                CPSEngine_AddResourcePath(this.S, 0, text);
                CPSEngine_AddResourcePath(this.S, 1, text + FONTS_SUBDIRECTORY);
                // Environment variables in BVC.B(4056) are expanded first, and the result gets the
                // same suffix treatment as the resource folder.
                string text2 = System.Environment.ExpandEnvironmentVariables(BVC.B(4056));
                if (!text2.EndsWith(BVC.B(462)))
                {
                    text2 += BVC.B(462);
                }

                CPSEngine_AddHostFontPath(this.S, 0, text2 + FONTS_SUBDIRECTORY);
                CPSEngine_AddHostFontPath(this.S, 1, text + FONTS_SUBDIRECTORY);
                CPSEngine_SetATMFile(this.S, text + ATM_NAME);
                CPSEngine_SetICCProfilePath(this.S, text + ICC_PROFILE_PATH);
                CPSEngine_SetStartupFile(this.S, text + STARTUP_FILE);
                CPSEngine_SetVMFile(this.S, text + VM_FILE);
                string text3 = Path.GetTempPath();
                if (!text3.EndsWith(BVC.B(462)))
                {
                    text3 += BVC.B(462);
                }

                CPSEngine_SetTempDir(this.S, text3);
                // Initialisation runs last, after every path is set, and only on this setup
                // branch.
                this.SQ();
            }
        }
        catch (System.Exception)
        {
        }
    }

    public int FQ
    {
        get
        {
            int result = 0;
            try
            {
                // On an exception, AR receives it and 0 is returned.
                result = CPSEngine_GetInitCount(this.S);
            }
            catch (System.Exception ex)
            {
                AR(ex);
            }
            return result;
        }
    }

    /// <summary>
    /// Deletes the native engine through S; an exception is passed to AR instead of being thrown.
    /// </summary>
    internal override void HC()
    {
        try
        {
            CPSEngine_Delete(this.S);
        }
        catch (System.Exception ex)
        {
            AR(ex);
        }
    }

    internal static void MQ()
    {
        CPS_HandleCatch();
    }

    public string TGB(string inputFile, int maxDepth, int minDepth, string outputFile, bool flag)
    {
        System.Text.StringBuilder buffer = new System.Text.StringBuilder(256);
        try
        {
            // The native call writes into the 256-character buffer, marshalled as an ANSI string.
            // Its text is returned even when the call throws, in which case it may be empty.
            int status = CPSEngine_ConvertPStoPDF_file(this.S, inputFile, maxDepth, minDepth, outputFile, flag, buffer);
        }
        catch (System.Exception ex)
        {
            AR(ex);
        }

        return buffer.ToString();
    }

    /// <summary>
    /// Converts a PostScript stream into a PDF stream via the engine.
    /// </summary>
    public WDB TGB(WDB input, int maxDepth, int minDepth, string name, bool flag)
    {
        long position = 0L;
        WDB output = null;
        try
        {
            // The starting GB value is saved so the finally block can hand it back to OB whether
            // or not the conversion succeeds.
            position = input.GB;
            input.BC = DBB.EB;
            input.OB(0L, SDB.CB);
            // Narrowed to int because the native call takes an int byte count.
            int length = (int)input.GB;
            long restored = input.OB(0L, SDB.EB);
            byte[] data = input.LC(length);
            // This call passes no output buffer, and its return value sizes the array; the second
            // call repeats the same input and options to fill that array.
            int size = CPSEngine_ConvertPStoPDF_buf(this.S, data, length, maxDepth, minDepth, name, flag, null, 0);
            byte[] array = new byte[size];
            CPSEngine_ConvertPStoPDF_buf(this.S, data, length, maxDepth, minDepth, name, flag, array, array.Length);
            // If an exception occurs before this line, output stays null, and null is returned
            // after AR handles the exception.
            output = WDB.YB(array, 0, size, UDB.BC);
            long start = output.OB(0L, SDB.EB);
        }
        catch (Exception ex)
        {
            AR(ex);
        }
        finally
        {
            input.OB(position, SDB.EB);
        }

        return output;
    }

    public void SQ()
    {
        try
        {
            CPSEngine_InitializePS(this.S);
        }
        catch (System.Exception ex)
        {
            AR(ex);
        }
    }

    /// <summary>
    /// Counterpart of SQ, reached through the same handle; an exception is passed to AR.
    /// </summary>
    public void UQ()
    {
        try
        {
            CPSEngine_TerminatePS(this.S);
        }
        catch (System.Exception ex)
        {
            AR(ex);
        }
    }
}
