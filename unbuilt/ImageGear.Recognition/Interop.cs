/*
 * Turns native return codes into managed warnings or exceptions, and copies rectangle edges
 * between the native HRec struct and IImGearRectangle. Most native settings calls in the
 * recognition classes pass their result to CheckError. Conversions is used whenever zones move
 * between the managed zone collection and the page's native zone list.
 */
using System;
using System.Text;
using System.Resources;

using ImageGear.Core;
using ImageGear.Core.Internal;
using ImageGear.Formats;
using ImageGear.Formats.Internal;

namespace ImageGear.Recognition
{
    internal class SettingsAPICheck
    {
        public SettingsAPICheck ()
        {
        }
        static public void Sanity (string funcName)
        {
        }
        /// <summary>
        /// Zero means success and returns at once. Any other code has its description fetched, then
        /// is either shown as a warning or thrown.
        /// </summary>
        internal static void CheckError(int rc)
        {
            if (rc == 0)
            {
                return;
            }
            
            // get error message from ImageGear
            int len;
            // The length query is itself checked, so a failure here re-enters CheckError with that
            // new code.
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetErrorCodeDescriptionLengthA(
                rc, 0, "", IntPtr.Zero, out len));
            StringBuilder str = new StringBuilder(len);
            SettingsAPIEntryPoints.iGetErrorCodeDescriptionA(
                rc, 0, "", str, out len);
            // remove the trailing line break of the message
            if (str.Length > 2) { // "> LF"
                if (str.ToString().EndsWith("\n")) {
                    str.Length -= 2; // "LF CR"
                }
            }
            ImGearRecErrorCodes code = (ImGearRecErrorCodes) (uint) rc;
            // For rc 0x1F the text reads NAME (0x1F): message, where NAME is the matching enum
            // member or, if none matches, the decimal value.
            string errStr = string.Format("{0} (0x{1:X}): {2}", code.ToString(), rc, str);
            try
            {
                // For these codes only a warning is shown and the method returns. If this block
                // throws, the catch swallows it and the exception below is raised instead.
                if (code == ImGearRecErrorCodes.API_INIT_WARN ||
                   code == ImGearRecErrorCodes.CHR_NOMORE_WARN ||
                   code == ImGearRecErrorCodes.FILE_NOMORE_WARN ||
                   code == ImGearRecErrorCodes.IMG_NOMORE_WARN ||
                   code == ImGearRecErrorCodes.NO_TXT_WARN ||
                   code == ImGearRecErrorCodes.OCR_NO_MODULE_WARN ||
                   code == ImGearRecErrorCodes.SPL_NOMORE_WARN ||
                   code == ImGearRecErrorCodes.ZONE_NOTFOUND_WARN)
                {
                    ImGearWarning.Show(ImGearErrorCodes.SETTINGSAPI_FAILURE, errStr);
                    return;
                }
            }
            catch
            {
            }
            ImGearException.ThrowError(ImGearErrorCodes.SETTINGSAPI_FAILURE, errStr, rc);
        }
    }


	/// <summary>
	/// Edges are copied field by field in either direction, with no clipping or reordering.
	/// </summary>
	internal class Conversions
	{
        // convert an IImGearRectangle into an HRec
        internal static void ConvertHRec(IImGearRectangle rcIn, ref HRec rcOut)
        {
            rcOut.Left = rcIn.Left;
            rcOut.Top = rcIn.Top;
            rcOut.Right = rcIn.Right;
            rcOut.Bottom = rcIn.Bottom;
            return;
        }
        
        internal static void ConvertRectangle(ref HRec rcIn, IImGearRectangle rcOut)
        {
            rcOut.Left = rcIn.Left;
            rcOut.Top = rcIn.Top;
            rcOut.Right = rcIn.Right;
            rcOut.Bottom = rcIn.Bottom;
        }
    }
}
