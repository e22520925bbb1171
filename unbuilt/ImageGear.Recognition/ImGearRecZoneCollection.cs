using System;
using System.Collections;
using System.Reflection;
using System.Resources;

using ImageGear.Core;

namespace ImageGear.Recognition
{
    /// <summary>
    /// Encapsulates a list (zone layout) of <see cref = "ImGearRecZone" qualify="false" /> objects associated with a single image.
    /// </summary>
    /// 
    /// <remarks>
    ///    <para>Zones can be detected automatically, created via the API, or loaded from or saved to a file.</para>
    ///
    ///    <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para><para><seealso cref="ImGearRecZone" qualify="false"/></para><para><seealso cref="ImGearRecPage" qualify="false"/></para></remarks>
	/// 
	/// <remarks>
	/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
	/// </remarks>
    ///


    public sealed class ImGearRecZoneCollection: ImGearRecSettingsCollectionObjectBase
    {
        private ImGearRecPage page;
        private readonly ImGearRecognition recog;
        /// <summary>
        /// This managed list is the working copy of the layout. It is synchronized with the native
        /// segmentation by Retrieve (native to managed) and Publish (managed to native).
        /// </summary>
        private ArrayList zones = new ArrayList();
        /// <summary>
        /// The callback delegate is held in a field so it stays reachable while native code holds a
        /// pointer to it.
        /// </summary>
        private CheckWordHandler checkWordHandler;

        internal ImGearRecZoneCollection(AHandle recSettings, ImGearRecognition recog)
        {
            this.recSettings = recSettings;
            this.recog = recog;
        }

        internal ImGearRecPage Page
        {
            set {
                this.page = value;
            }
        }

        internal void Retrieve() {
            this.Retrieve(ImGearRecFillingMethod.DEFAULT);
        }

        internal void Retrieve(ImGearRecFillingMethod detectReclamation)
        {
            // The managed list is always rebuilt from the native layout, so unpublished local
            // edits are discarded.
            this.zones.Clear();

            // Scan the layout 
            int Count;
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecZoneCount_p(this.page.SegHandle, out Count));
            // When the native layout has no zones, automatic zoning runs and the count is read
            // again, so Retrieve never yields an empty list for a page that auto-zoning can split.
            if (Count == 0)
            {
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iAutoZoning_p(this.page.SegHandle));
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecZoneCount_p(this.page.SegHandle, out Count));
            }

            RecZone structZone = new RecZone();
            for (int i = 0; i < Count; i++)
            {
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecZone_p(this.page.SegHandle, WhichList.SEG_AUTO, ref structZone, i));
                ImGearRecZone zone = new ImGearRecZone();

                Conversions.ConvertRectangle(ref structZone.bounds, zone.Rect);
                zone.Type = structZone.mark_;
                zone.Checking = (ImGearRecZoneCheckingFlags) (int) structZone.check_type;
                // An unrecognized native filling method is replaced by the caller's fallback,
                // which defaults to DEFAULT.
                zone.FillingMethod = Enum.IsDefined(typeof(ImGearRecFillingMethod), structZone.fill_mth) ? structZone.fill_mth : detectReclamation;
                // An unrecognized recognition module becomes NO.
                zone.RecognitionModule = Enum.IsDefined(typeof(ImGearRecRecognitionModule), structZone.mdl_id) ? structZone.mdl_id : ImGearRecRecognitionModule.NO;
                zone.Filter = structZone.filter_id;
                zone.UserDictionarySection = structZone.dictionary_id;

                this.zones.Add(zone);
            }

        } // Retrieve.


        internal int CheckWord(int zoneIndex, string symbols, out ImGearRecCheckWordOpinion opinion, IntPtr privateData)
        {
            opinion = ImGearRecCheckWordOpinion.UNRESOLVED;
            // A zone index beyond the list gives UNRESOLVED instead of throwing. The return value
            // is always 0.
            if (zoneIndex >= this.zones.Count)
            {
                return 0;
            }
            ImGearRecCheckWordEventArgs args = new ImGearRecCheckWordEventArgs(symbols);
            ((ImGearRecZone)this.zones[zoneIndex]).OnCheckWord(args);

            opinion = args.Opinion;
            return 0;
        }

		/// <summary>
		/// Only an all-zero rectangle is expanded, to the inclusive image bounds. For example, a
		/// 640x480 image gives Right 639 and Bottom 479.
		/// </summary>
		internal void ExpandZoneRectIfUnintialized(ImGearRecZone z) 
		{
		    // An all-zero rectangle covers the whole image
		    if (z.Rect.Left == 0 && z.Rect.Top == 0 && z.Rect.Right == 0 && z.Rect.Bottom == 0)
		    {
				z.Rect.Right = this.page.Image.Width - 1;
				z.Rect.Bottom = this.page.Image.Height - 1;
			}
		}

        internal void Publish()
        {
            // The native layout is reset first, so after this call it holds exactly the managed
            // zones, in list order.
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iResetRecZone_p(this.page.SegHandle));

            RecZone zone = new RecZone();
            // One delegate instance is created at most and shared by every zone that uses word
            // checking.
            this.checkWordHandler = null;

            for (int i = 0; i < this.zones.Count; i++)
            {
                // Find the kind of zone requested
                ImGearRecZone z = (ImGearRecZone) this.zones[i];
                // This mutates the caller's zone object: an all-zero rectangle stays expanded
                // afterwards.
                ExpandZoneRectIfUnintialized(z);

                Conversions.ConvertHRec(z.Rect, ref zone.bounds);
                zone.mark_ = z.Type;
                zone.check_type = (uint) z.Checking;
                zone.fill_mth = z.FillingMethod;
                zone.mdl_id = z.RecognitionModule;
                zone.filter_id = z.Filter;
                zone.dictionary_id = z.UserDictionarySection;
                if (z.CheckWordIsUsed == false)
                  zone.str_mask = null;
                else {
                  if (this.checkWordHandler == null)
                    this.checkWordHandler = new CheckWordHandler(CheckWord);
                  zone.str_mask = this.checkWordHandler;
                }

                // The zones are written in the same indexes as the managed list, which is what
                // lets CheckWord map a native zone index back to a zone object.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecZone_p(this.page.SegHandle, WhichList.SEG_AUTO, ref zone, i));
            }
        }

        internal ImGearRecCombinationModule GetCheckWordModulesCombination()
        {
            ImGearRecCombinationModule modulesCombination = ImGearRecCombinationModule.NONE;

            // The license module mask combines every zone's recognition module and filling method.
            foreach (ImGearRecZone zone in this.zones)
            {
                modulesCombination |= AProtection.ModuleOfRecognitionModule(zone.RecognitionModule);
                modulesCombination |= AProtection.ModuleOfFillingMethod(zone.FillingMethod);
            }

            return modulesCombination;
        }

        /// <summary>
        /// Returns a zone in this collection.
        /// </summary>
        /// 
        /// <param name="index">Index of the zone to retrieve, starting at 0.</param>
        /// 
        /// <remarks>
        ///    <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para></remarks>
        /// 
        public ImGearRecZone this[int index]
        {
            get {
                return (ImGearRecZone)this.zones[index];
            }
        }

        /// <summary>
        /// Returns the number of zones in the zone layout.
        /// </summary>
        /// 

        public int Count
        {
            get {
                return this.zones.Count;
            }
        }

        /// <summary>
        /// Removes all zones from this collection.
        /// </summary>
        /// 
        public void Clear() {
            this.zones.Clear(); 
        }

        /// <summary>
        /// Adds a zone to this collection. 
        /// </summary>
        /// 
        /// <param name="zone"><see cref = "ImGearRecZone" qualify="false" /> to add to the collection.</param>
        /// 
        public void Add(ImGearRecZone zone)
        {
            int i = this.zones.Add(zone);
        }

        /// <summary>
        /// Inserts a zone into this collection at the specified index.
        /// </summary>
        /// 
        /// <param name="index">Zero-based index at which the Zone should be inserted.</param>
        /// 
        /// <param name="zone"><see cref = "ImGearRecZone" qualify="false" /> to insert into this collection.</param>
        /// 
        /// <remarks>
        ///    <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para></remarks>
        /// 

        public void Insert(int index, ImGearRecZone zone)
        {
            this.zones.Insert(index, zone);
        }

        /// <summary>
        /// Removes the zone at the specified index from this collection.
        /// </summary>
        ///

        public void RemoveAt(int index)
        {
            this.zones.RemoveAt(index);
        }

        /// <summary>
        /// Removes the specified zone from this collection.
        /// </summary>
        /// 
        /// <param name="zone"><see cref = "ImGearRecZone" qualify="false" /> to remove from this collection.</param>
        /// 
        /// <remarks>
        ///    <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para></remarks>
        /// 
        public void Remove(ImGearRecZone zone)
        {
            this.zones.Remove(zone);
        }

        /// <summary>
        /// Locates zones and auto detects their recognition parameters (not the filling methods) by the page image. 
        /// The number of located zones is not limited normally.
        /// </summary>
        /// 
        /// <remarks>
        ///    <para>A zone collection has no effect with this method, but the re-populated zone collection contents are available.</para></remarks>
        /// 
		/// <remarks>
		/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
		/// </remarks>
        public void DetectFillingMethod() {
            // Local edits are published first so detection sees them; Retrieve afterwards replaces
            // the list with the detected result.
            this.Publish(); // Publish any changes before we call into Imaging
            
            try
            {
                // Mark Imaging module usage as "on"
                this.recog.GuaranteeDefaultImagingImpExp(true);

                // The imaging module flag is switched on only around the native call, and the
                // finally block turns it off even when CheckError throws.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iDetectFillingMethod_p(this.recSettings.mNative, this.page.SegHandle, System.IntPtr.Zero));
            }
            finally 
            {
                // Mark Imaging module usage as "off"
                this.recog.GuaranteeDefaultImagingImpExp(false);
            }
            this.Retrieve(); // Retrieve any changes after calling Imaging
       }

        /// <summary>
        /// Locates zones and auto detects their recognition parameters by the page image. 
        /// The number of located zones is not limited normally.
        /// </summary>
        /// 
        /// <remarks>
        ///    <para>ImGearRecZoneCollection is empty after this method as will as after Clear() method. There is no need to empty the ImGearRecZoneCollection for this method to work correctly. GetCollection().</para></remarks> <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para>
		/// 
		/// <remarks>
		/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
		/// </remarks>
        ///
        public void Locate()
        {
            SettingsAPICheck.Sanity("");
            
            try
            {
                // Mark Imaging module usage as "on"
                this.recog.GuaranteeDefaultImagingImpExp(true);

                // The reset, segmentation and auto-zoning must run in this order; the reset
                // discards both the published zones and any local edits, which Retrieve then
                // overwrites.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iResetRecZone_p(this.page.SegHandle));
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSegment_p(this.recSettings.mNative, this.page.SegHandle));
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iAutoZoning_p(this.page.SegHandle));
            }
            finally 
            {
                // Mark Imaging module usage as "off"
                this.recog.GuaranteeDefaultImagingImpExp(false);
            }

            SettingsAPICheck.Sanity("");
            this.Retrieve(); // Retrieve any changes after calling Imaging
        }
		
        /// <summary>
        /// Locates individual zones, sets their recognition parameters, and fill recognition methods to the specified rectangle.
        /// The number of zones to locate should be more than 1 in this case, though not limited.
        /// </summary>
        /// 
        /// <param name="rect">IImGearRectangle in pixel, which specifies the area to zone.
		/// If any coordinate out of the image you want to zone, the method use the last one inside the image.
        /// </param>
        /// 
		/// <remarks>
		/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
		/// </remarks>
        public void Locate(ImGearRectangle rect)
        {
            // The imaging module flag is set around segmentation and auto-zoning, as in the parameterless Locate.
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iResetRecZone_p(this.page.SegHandle));

            ImGearRectangle rectImage = new ImGearRectangle(this.page.Image.Width, this.page.Image.Height);
            // The requested area is clipped to the image, and only the clipped rectangle is used.
            bool ok = rectImage.Intersect(rect);

            RecZone recZone = new RecZone();
            // The seed zone starts from the engine's default zone settings, forced to TEXT, as
            // zone 0.
            SettingsAPIEntryPoints.iGetDefRecZoneSettings_p(ref recZone);
            recZone.mark_ = ImGearRecZoneType.TEXT;
            Conversions.ConvertHRec(rectImage, ref recZone.bounds);

            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecZone_p(this.page.SegHandle, WhichList.SEG_AUTO, ref recZone, 0));
            try
            {
                // Mark Imaging module usage as "on"
                this.recog.GuaranteeDefaultImagingImpExp(true);

                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSegment_p(this.recSettings.mNative, this.page.SegHandle));
                // Segmentation and auto-zoning then split the seed zone into individual zones.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iAutoZoning_p(this.page.SegHandle)); 
            }
            finally 
            {
                // Mark Imaging module usage as "off"
                this.recog.GuaranteeDefaultImagingImpExp(false);
            }

            this.Retrieve(); // Retrieve any changes after calling Imaging
        }

        /// <summary>
        /// Loads a zone layout from the specified file.
        /// </summary>
        ///
        /// <param name="path">File name to load.</param>
        /// 
        /// <remarks>
        /// Loading of zones order will not be changed. Custom, such as included to AllRecognition.zon, zone origion distance
        /// Test is implemented to ensure that the latest loaded zone become the default active one in the sence of
        /// the Recognition API.
        /// </remarks>
        /// <remarks>
        ///    <para>Files in the same zone format can encapsulate multiple pages (which themselves may represent multiple frames within the page). The how this is done depends on the image format.</para>
        ///
		/// <para>No bitmap support is available through the managed code API.  Developers should refer to the unmanaged ImageGear API's for more information about the zone file format. </para>
        ///
        ///    <para>Refer to the description of the Image spec (for binary images with zones) and Zone spec (for zones without an image) for a description of the individual parameters that make up a zone.</para>
        ///
        ///    <para>For information about creating an instance of this class, see the <see cref = "ImGearRecPage.Zones" qualify="false" /> property.</para>
		/// </remarks>
		/// <remarks>
		/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
		/// </remarks>
        ///
        public void LoadFromFile(string path)
        {
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iLoadZoningFile_p(this.page.SegHandle, path));
            // Loaded zones whose filling method the engine cannot map fall back to NO_OCR instead
            // of DEFAULT.
            this.Retrieve(ImGearRecFillingMethod.NO_OCR);
        }

        /// <summary>
        /// Saves the zone layout to a file using the .zon format by default.  
        /// Note that the applicatiion defnes the extention name of the file instead of the Recognition API.
        /// </summary>
        /// 
        /// <param name="path">File name to load.</param>
        /// 
        /// <remarks>
        /// <para>The extention name .zon is suggested as the default extention name to be applied to this file type.</para></remarks>
		/// <remarks>
		/// For more information, see <a href="~/recognition_zones_layout.html">Zones and Zone Layout</a>.
		/// </remarks>
        ///
        public void SaveToFile(string path)
        {
            // Local edits must be published first, otherwise the file would hold the last
            // published native layout.
            this.Publish(); // We must publish our changes before saving
            SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSaveZoningFile_p(this.page.SegHandle, path));
        }
    }
}
