using A;
using ImageGear.Core;
using System;
using System.Security.Permissions;

namespace ImageGear.Formats.HPGL
{
    /// <summary>
    /// ImageGear Plug-In for HPGL.
    /// </summary>
    public sealed class ImGearHPGL
    {
        #region Methods

        /// <summary>
        /// Licence check for the plotter format, done before any native library is loaded.
        /// </summary>
        static private void CheckLicensing()
        {
            ImGearLicense.K(ImGearLicenseFeature.Extended, JSD.B(37763));
        }

        /// <summary>
        /// Creates instance of HPGL format
        /// </summary>
        /// <returns>Created instance of HPGL format</returns>
        static public IImGearFormat CreateHPGLFormat()
        {
            return CreateHPGLFormat(String.Empty);
        }

        /// <summary>
        /// Creates instance of HPGL format
        /// </summary>
        /// <param name="libraryPath">Path to library binaries</param>
        /// <returns>Created instance of HPGL format</returns>
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        static public IImGearFormat CreateHPGLFormat(String libraryPath)
        {
            CheckLicensing();

            // Unlike U3D, creation here runs without a lock.
            return CreateHPGLFormatInternal(libraryPath);
        }

        static private IImGearFormat CreateHPGLFormatInternal(String libraryPath)
        {
            // Only the shared helper library is loaded; the plotter format itself needs no U3D
            // library.
            KPD.C.D(libraryPath);

            KPD.TO(KPD.A);

            //create the HPGL format object
            return new PQD();
        }

        #endregion Methods
    }
}
