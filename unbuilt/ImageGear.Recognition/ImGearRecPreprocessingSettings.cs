using System.Resources;

using ImageGear.Core;

namespace ImageGear.Recognition
{
    /// <summary>
    /// Encapsulates the preprocessing settings for a given <see cref = "ImGearRecognition" qualify="false" /> object.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>These settings are applied by the <see cref = "ImGearRecognition.PreprocessImage()" qualify="false" /> and <see cref = "ImGearRecognition.RecognizeText()" qualify="false" /> methods.</para>
    /// 
    /// </remarks>


    public sealed class ImGearRecPreprocessingSettings : ImGearRecSettingsCollectionObjectBase
    {
        /// <summary>
        /// The settings handle is shared with the owning recognition object, so every property here
        /// reads and writes the live native settings rather than a copy.
        /// </summary>
        internal ImGearRecPreprocessingSettings(AHandle recSettings)
        {
            this.recSettings = recSettings;
        }
        /// <summary>
        /// Defines deskew mode for image preprocessing.
        /// </summary>
        /// 

        public ImGearRecDeskewMode DeskewMode
        {
            get
            {
                // The out value is seeded first so the variable is definitely assigned; if
                // CheckError only warns, the value the native call wrote comes back.
                ImGearRecDeskewMode value = ImGearRecDeskewMode.NO;
                try {
                  // CheckError returns on success or on a listed warning code and throws for any
                  // other nonzero code, so a getter can throw.
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepDeskewSettings(
                      this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepDeskewSettings(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines whether the image will be despeckled or not during image preprocessing.
        /// </summary>
        /// 

        public bool DespeckleMode
        {
            get
            {
                // The native flag is an int; any nonzero value is read as true.
                int ret = 0;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepDespeckle(
                        this.recSettings.mNative, out ret));
                }
                finally { }
                return ret != 0;
            }

            set
            {
                try {
                    // True is passed as -1 and false as 0, the same integer convention used by
                    // every boolean setter in these settings classes.
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepDespeckle(
                        this.recSettings.mNative, value ? -1 : 0));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines whether and when the image will be inverted during preprocessing. If the image is inverted, 
        /// recognition will be performed on the inverted version. 
        /// </summary>
        /// 


        public ImGearRecInvertMode InversionMode
        {
            get
            {
                ImGearRecInvertMode ret = ImGearRecInvertMode.NO;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepInvertModeSettings(
                      this.recSettings.mNative, out ret));
                }
                finally { }
                return ret;
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepInvertModeSettings(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines whether and how to change the orientation of the image. Affects one of the resulting image, zones
        /// and tables. Remember about changing the orientation of zones and tables contained in it.
        /// </summary>
        /// 

        public ImGearRecOrientationMode OrientationMode
        {
            get
            {
                ImGearRecOrientationMode ret = ImGearRecOrientationMode.NO;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepOrientationMode(
                      this.recSettings.mNative, out ret));
                }
                finally { }
                return ret;
            }

            set
            {
                // The four flipped modes are refused here with a warning and no exception, and the
                // stored orientation is left unchanged.
                if ((value == ImGearRecOrientationMode.FLIPPED) ||
                   (value == ImGearRecOrientationMode.RIGHT_FLIPPED) ||
                   (value == ImGearRecOrientationMode.DOWN_FLIPPED) ||
                   (value == ImGearRecOrientationMode.LEFT_FLIPPED))
                {
                    ImGearWarning.Show(ImGearErrorCodes.INVALID_VALUE, (Strings.Resource.GetObject("Obsolete_PrepOrientationFlipped") as string));
                    // Returning after the warning means the native setter is never called with a
                    // flipped mode.
                    return;
                }

                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepOrientationMode(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Primary reduction of images to bitonal for recognition. 
        /// Defines whether and how the image will be directly converted to bitonal for recognition. Color/gray reduction for output purposes is not affected.
        /// </summary>
        /// 

        public ImGearRecReductionMode PrimaryReductionMode
        {
            get
            {
                ImGearRecReductionMode value = ImGearRecReductionMode.NO;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepPrimaryReductionMode(
                        this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                // No range check is made here; the native layer decides whether the mode is
                // accepted.
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepPrimaryReductionMode(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Secondary reduction of images to bitonal for zones and tables 
        /// if <see cref = "PrimaryReductionMode" qualify="false" /> request is performed.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>It is useful when zones are split into several zones in recognition module optimization.</para><para><see cref = "PrimaryReductionMode" qualify="false" /></para></remarks>
        /// 


        public ImGearRecReductionMode SecondaryReductionMode
        {
            get
            {
                ImGearRecReductionMode value = ImGearRecReductionMode.NO;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepSecondaryReductionMode(
                        this.recSettings.mNative, out value));
                }
                finally {}
                return value;
            }

            set
            {
                // NO and GRAY are refused as secondary reductions with a warning only, so the
                // previous value stays in force and callers get no exception.
                if (value == ImGearRecReductionMode.NO || value == ImGearRecReductionMode.GRAY)
                {
                  ImGearWarning.Show(ImGearErrorCodes.INVALID_VALUE,
                          Strings.Resource.GetObject("Obsolete_PrepSecondaryReductionNoCheck") as string );
                  return;
                }
                
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepSecondaryReductionMode(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines brightness value for image reduction in a range from 0 (light) to 255 (dark). 
        /// </summary>
        /// 


        public int ReductionBrightness
        {
            get
            {
                int value = 0;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepReductionBrightness(
                      this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                // The documented 0 to 255 range is not enforced here; an out-of-range value goes
                // to the native call and surfaces only through CheckError.
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepReductionBrightness(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Indicates the threshold for setting text guides to black in a range from 0 (white) to 255 (black).
        /// </summary>
        /// 


        public int ReductionThreshold
        {
            get
            {
                int value = 0;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepReductionThreshold(
                      this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                // Same as brightness: the 0 to 255 range is left to the native setter to enforce.
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepReductionThreshold(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines whether resolution enhancement should be performed for images with small character symbols size for better recognition.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>Not available for OCR 6 languages.</para></remarks>
        /// 


        public ImGearRecResEnhancementMode ResEnhancementMode
        {
            get
            {
                ImGearRecResEnhancementMode ret = ImGearRecResEnhancementMode.NO;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepResEnhancementMode(
                      this.recSettings.mNative, out ret));
                }
                finally { }
                return ret;
            }

            set
            {
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepResEnhancementMode(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines an estimated skew angle of the image. 
        /// </summary>
        /// 
        /// <remarks>
        /// <para>This setting has no effect when geometric operations are enabled, as it only affects the <see cref = "ImGearRecPreprocessingSettings.DeskewMode" qualify="false" /> property.</para></remarks>
        /// 

        public int SkewAmount
        {
            get
            {
                int ret = 0;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetPrepSkewAmount(
                        this.recSettings.mNative, out ret));
                }
                finally { }
                return ret;
            }

            set
            {
                try {
                    // The angle is passed through unchanged; per the remarks it matters only
                    // together with DeskewMode.
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetPrepSkewAmount(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }
    }
}
