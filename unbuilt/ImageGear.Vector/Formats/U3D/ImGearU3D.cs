/*
 * Public factories for the U3D format: after a license check, the native library is located,
 * initialized and given license data, then a U3DFormat is created. All of this runs while holding
 * U3DFormat.SyncRoot, so it cannot overlap other native U3D calls made under that lock.
 */
using A;
using ImageGear.Core;
using System;
using System.Security.Permissions;

namespace ImageGear.Formats.U3D
{
    public sealed class ImGearU3D
    {
        #region Methods

        static private void CheckLicensing()
        {
            ImGearLicense.K(ImGearLicenseFeature.Extended, JSD.B(36695));
        }

        static public IImGearFormat CreateU3DFormat()
        {
            return CreateU3DFormat(String.Empty);
        }

        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        static public IImGearFormat CreateU3DFormat(String libraryPath)
        {
            CheckLicensing();

            lock (U3DFormat.SyncRoot)
            {
                return CreateU3DFormatInternal(libraryPath);
            }
        }

        static private IImGearFormat CreateU3DFormatInternal(String libraryPath)
        {
            // Initialize U3D
            U3DNative.Library.D(libraryPath);
            U3DNative.Init();

            KPD.C.D(libraryPath);

            KPD.TO(KPD.A);
            // The same KPD.A value passed to KPD.TO is also handed to the native library before
            // the format is constructed.
            U3DNative.SetLicenseInfo(KPD.A);

            //return the U3D format
            return new U3DFormat();
        }

        #endregion Methods
    }
}
