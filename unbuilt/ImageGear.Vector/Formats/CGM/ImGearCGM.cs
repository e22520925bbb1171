using ImageGear.Core;
using global::System.Security.Permissions;

namespace ImageGear.Formats.CGM
{
	/// <summary>
	/// This class provides the access to create CGM format fragment.
	/// </summary>
	public sealed class ImGearCGM
	{
#pragma warning disable
		/// <summary>
		/// Constructor for the ImGearCGM class.
		/// </summary>
		public ImGearCGM()
		{
		}
#pragma warning restore

		#region [ Private Methods ]
		private static void CheckAll()
		{
			// Checks the vector-formats feature and passes the CGM feature name along with it.
			ImGearLicense.CheckLicense(ImGearLicenseFeature.FormatsVector, ImGearLicense.GetFeatureName(ImGearLicenseFeature.CGM));
		}
		#endregion // [ Private Methods ]


		#region [ Public Methods ]
		
		/// <summary>
		/// This static method creates instance of the CGM format.
		/// </summary>
		/// <returns>Created instance</returns>
		public static IImGearFormat CreateCGMFormat()
		{
			return CreateCGMFormat("");
		}

        /// <summary>
        /// This static method creates instance of the CGM format by its name.
        /// </summary>
        /// <param name="libraryPath">The library location.</param>
        /// <returns>Created instance.</returns>
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		public static IImGearFormat CreateCGMFormat(string libraryPath)
		{
			// The license check runs first, so an unlicensed call fails before any native library
			// is loaded or initialized.
			CheckAll();
            return _CreateCGMFormat(libraryPath);
		}

		private static IImGearFormat _CreateCGMFormat(string libraryPath)
		{
			// The library must be loaded before ImGearInitFormat uses FormatHandle.
			ImGearWrapperImports.Loader.ImGearLoadFormatLib(libraryPath);
			ImGearWrapperImports.ImGearInitFormat(ImGearWrapperImports.FormatHandle);
			// Every call loads, initializes and returns a new handler.
			return new _ImGearCGM();
		}
		#endregion
	}
}
