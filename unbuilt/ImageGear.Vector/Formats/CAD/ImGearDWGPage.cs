/*
 * Wraps a drawing database as a page that can be rendered, queried, edited and saved. The database
 * is loaded from a stream, copied from another database, or created empty. A rendering context
 * bound to it feeds the layout views that SetupDevice builds for a graphics device. Almost every
 * public operation takes the shared module lock and opens a memory transaction that is stopped in
 * a finally block. Layout changes reset the devices, layer changes invalidate the stored layout
 * helper's graphics model, and saving picks a writer from the format code or falls back to the
 * base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Teigha.Core;
using Teigha.TD;
using ImageGear.Core;
using System.Threading;
using System.Xml;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    /// Container for layouts
    /// </summary>
    public class ImGearDWGPage : ImGearCADPage
    {
        /// <summary>
        /// Internal 3D rendering context.
        /// </summary>
        private OdGsLayoutHelper layoutHelper;

        /// <summary>   
        /// Internal database container
        /// </summary>
        private OdDbDatabase database;

        /// <summary>
        /// Internal rendering context.
        /// </summary>
        private OdGiContextForDbDatabase renderingContext;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImGearDWGPage()
            : base(((ImGearFormatInfo)ImGearFileFormats.Filters.Get(ImGearFormats.DWG)).Palette)
        {
            // The database comes from the shared host services and is assigned before SetRenderer
            // and the camera zoom; the other two constructors keep the same order.
            database = ((OdDbHostAppServices)OdaServices.HostAppServices).createDatabase(true);
            SetRenderer(renderer);
            Camera.ZoomExtents(true);
        }

        /// <summary>
        /// Constructor, initialize page from stream
        /// </summary>
        /// <param name="file">Input file</param>
        /// <param name="services">Host application services servicing real-time events from respective module.</param>
        internal ImGearDWGPage(ImGearSaveFile file, ImGearFileFormatModule services)
            : base(services)
        {
            // The whole input stream is consumed here, and read failures reach the caller as
            // ImGear exceptions raised inside GetDatabaseFromStream.
            database = GetDatabaseFromStream(file.Stream, services.HostAppServices);
            SetRenderer(renderer);
            Camera.ZoomExtents(true);
        }

        /// <summary>
        /// Used by Clone to build a page from the database of an existing page, sharing that page's
        /// format module services.
        /// </summary>
        internal ImGearDWGPage(OdDbDatabase odDatabase, ImGearFileFormatModule services)
            : base(services)
        {
            // wblock() produces a separate database holding the source's contents, so edits made
            // through this page act on the copy rather than on the source page's database.
            database = odDatabase.wblock();
            SetRenderer(renderer);
            Camera.ZoomExtents(true);
        }

        /// <summary>
        /// Copies the managed stream into a native memory stream, then parses that buffer with the
        /// host services' readFile. All of this happens under the module lock, and library errors
        /// are turned into ImGear error codes.
        /// </summary>
        private OdDbDatabase GetDatabaseFromStream(Stream stream, ExHostAppServices services)
        {
            // The lock covers both the copy and the parse, so no other page can use the native
            // services while the buffer is being filled and read.
            lock (ImGearFileFormatModule.Lock)
            {
                using (OdMemoryStream odMemoryStream = OdMemoryStream.createNew())
                {
                    // The stream is read in 2048-byte chunks until Read returns 0, and each chunk
                    // goes to the native stream one byte at a time; a 5000-byte stream takes reads
                    // of 2048, 2048 and 904 bytes, and the fourth read returns 0.
                    byte[] buffer = new byte[2048];
                    int bytesRead;
                    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        for (int i = 0; i < bytesRead; i++)
                        {
                            odMemoryStream.putByte(buffer[i]);
                        }
                    }

                    // The extension comes from the DWG filter's "Extension" parameter, is
                    // upper-cased, and is passed as readFile's fourth argument.
                    string ext = (string)ImGearFileFormats.Filters.Get(ImGearFormats.DWG).Parameters.GetByName("Extension").Value;
                    ext = ext.ToUpper();
                    try
                    {
                        return ((OdDbHostAppServices)services).readFile(odMemoryStream, true, false, ext);
                    }
                    catch (OdError e)
                    {
                        // The native result code is compared by its enum name: eDrwLayoutNotFound
                        // becomes the empty-layout error with a fixed message, and every other
                        // code becomes the generic CAD error carrying the library's own message.
                        OdResult res = e.code();
                        string result = res.ToString();
                        if (result == "eDrwLayoutNotFound")
                        {
                            ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorEmptyLayout, "Error:: Can't find current DWG layout or layout is empty");
                        }
                        else
                            ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorCAD, e.Message);
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds a new rendering context bound to this page's database, with plot generation and
        /// the graphics model enabled. It runs only from SetupDevice with reset set, so calls
        /// without reset reuse the context from the last reset.
        /// </summary>
        private void SetupRenderingContext()
        {
            lock (ImGearFileFormatModule.Lock)
            {
                renderingContext = OdGiContextForDbDatabase.createObject();
                renderingContext.setPlotGeneration(true);
                renderingContext.enableGsModel(true);
                renderingContext.setDatabase(database);
            }
        }

        /// <summary>
        /// Creates the active layout's views on the given device, applies the page palette, and
        /// attaches the rendering context. Only a reset call stores the resulting helper in
        /// layoutHelper, which ToggleView and the layer methods later use for invalidation. A call
        /// without reset returns a new helper and leaves the stored one unchanged.
        /// </summary>
        protected internal override OdGsDevice SetupDevice(OdGsDevice device, bool reset)
        {
            if (reset) SetupRenderingContext();
            lock (ImGearFileFormatModule.Lock)
            {
                OdGsLayoutHelper odGsLayoutHelper = TD_Db.setupActiveLayoutViews(device, renderingContext);
                // Palette entry 0 becomes the background color, and then the whole palette, with
                // its length, becomes the device's logical palette.
                bool updateBackground = odGsLayoutHelper.setBackgroundColor(palette[0]);
                odGsLayoutHelper.setLogicalPalette(palette, palette.Length);
                odGsLayoutHelper.setUserGiContext(renderingContext);
                if (reset) this.layoutHelper = odGsLayoutHelper;

                return odGsLayoutHelper;
            }
        }


        /// <summary>
        /// Set active layout of the page
        /// </summary>
        /// <param name="layoutName">Name of the layout</param>
        public void SetActiveLayout(string layoutName)
        {
            // The null check runs before the lock is taken, so a null name throws without touching
            // the database or the devices.
            if (layoutName == null)
                ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorWDBEmptyLayout, "Argument 'layoutName' was null to SetActiveLayout");

            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // GetLayouts takes the same lock again, which C# allows on the same thread,
                    // and starts its own transaction nested inside this one. A name that is not
                    // among the current layout names throws before setCurrentLayout is reached.
                    if (Array.IndexOf<string>(GetLayouts(), layoutName) == -1)
                        ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorWDBEmptyLayout, String.Format("'{0}' is not a valid ActiveLayout.", layoutName));

                    database.setCurrentLayout(layoutName);
                }
                finally
                {
                    // ResetDevices runs in the finally block, so the devices are rebuilt whether
                    // the layout was switched or the name check threw.
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                    ResetDevices();
                }
            }
        }

        /// <summary>
        /// Get the name of current layout
        /// </summary>
        /// <returns>active layout name</returns>
        public string GetActiveLayout()
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // Opens the active layout's block table record, follows its layout id to the
                    // layout object, and returns that layout's name.
                    return ((OdDbLayout)GetWorkingSpace(CADWorkingSpace.ACTIVELAYOUT, OpenMode.kForRead).getLayoutId().safeOpenObject()).getLayoutName();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Returns number of views
        /// </summary>
        /// <returns>The number of views</returns>
        public int GetNumViews()
        {
            // Reads the view count straight from the device, without the module lock or a
            // transaction.
            return this.odaDevice.numViews();
        }

        /// <summary>
        ///  Toggles visibility of the view at specified index
        /// </summary>
        /// <param name="index">Specifies the view index</param>
        /// <param name="show">Specifies whether should be toggle view on or off. If 'true' then view will be rendered.</param>
        /// <param name="zoomExtents">Specifies whether to zoom to all or refresh current zoom state</param>
        public void ToggleView(int index, bool show, bool zoomExtents)
        {
            // Valid indexes run from 0 to numViews()-1; with 3 views, index 3 throws with the
            // message "Specified index is out of range: 3, number of views: 3".
            if (index < 0 || index >= odaDevice.numViews())
                ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleViewIndex, String.Format("Specified index is out of range: {0}, number of views: {1}", index, odaDevice.numViews()));
            
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    OdGsView view = odaDevice.viewAt(index);
                    if (show)
                    {
                        // Zooming to extents happens through the abstract view protocol extension,
                        // before the view is shown, and only when the caller asked for it.
                        if(zoomExtents)
                            OdAbstractViewPE.cast(view).zoomExtents(view);
                        view.show();

                        // A shown view is invalidated in the stored helper's graphics model only
                        // when that model exists and dirtyState is false. Hiding a view does not
                        // invalidate anything.
                        if (layoutHelper.gsModel() != null)
                        {
                            if (!dirtyState)
                                layoutHelper.gsModel().invalidate(view);
                        }
                    }
                    else
                        view.hide();       
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);              
                }
            }
        }

        /// <summary>
        /// Keeps the view's current zoom, because it passes false for zoomExtents.
        /// </summary>
        public void ToggleView(int index, bool show)
        {
            ToggleView(index, show, false);
        }

        /// <summary>
        /// Get the array of layouts in the page
        /// </summary>
        /// <returns>String array of layouts names</returns>
        public string[] GetLayouts()
        {
            // Lists every entry of the database's layout dictionary and puts the model layout at
            // the front of the array.
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    ArrayList list = new ArrayList();
                    OdDbDictionaryIterator iter = ((OdDbDictionary)database.getLayoutDictionaryId().safeOpenObject()).newIterator();
                    while (!iter.done())
                    {
                        OdDbLayout layout = (OdDbLayout)iter.objectId().safeOpenObject();
                        string name = iter.name();
                        // An entry counts as the model layout if its block table record is model
                        // space or its name is exactly "Model". For dictionary order Layout1,
                        // Model, Layout2, the result is Model, Layout1, Layout2.
                        if (layout.getBlockTableRecordId() == database.getModelSpaceId() || name == "Model")
                            list.Insert(0, name);
                        else
                            list.Add(name);

                        iter.next();
                    }
                    // An empty layout dictionary yields an empty array, not null.
                    return (string[])list.ToArray(typeof(string));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Returns the list of layers in the page
        /// </summary>
        /// <returns>List of layers</returns>
        public List<DWGLayer> GetLayers()
        {
            // Wraps each record of the layer table, opened for read, in a DWGLayer, keeping the
            // table's iteration order. The list is built new on each call, so changes to it do not
            // reach the database until they are passed to ToggleLayer or ToggleLayers.
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    List<DWGLayer> layers = new List<DWGLayer>();
                    OdDbSymbolTableIterator iter = ((OdDbLayerTable)this.database.getLayerTableId().safeOpenObject()).newIterator();

                    // The symbol table iterator is moved to its start before the done/step loop.
                    iter.start();
                    while (!iter.done())
                    {
                        DWGLayer l = new DWGLayer((OdDbLayerTableRecord)iter.getRecordId().safeOpenObject());
                        layers.Add(l);
                        iter.step();
                    }

                    return layers;
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Toggles on/off the dwg layer. 
        /// </summary>
        /// <param name="layer">The layer to state of which toggle</param>
        public void ToggleLayer(DWGLayer layer)
        {
            if (layer == null)
                ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, "Argument 'layer' was null ");

            // The layer's own IsOff value is applied to the database; nothing is flipped. A layer
            // with IsOff true gives enable false, and the database layer is turned off.
            ToggleLayer(layer.Name, !layer.IsOff);
        }

        /// <summary>
        /// Turns off\on the layer specified by its name
        /// </summary>
        /// <param name="layerName">The name string of the layer to toggle.</param>
        /// <param name="enable">If true - then model layer will be displayed,
        ///  otherwise it will not be visible on the model.</param>
        public void ToggleLayer(string layerName, bool enable)
        {
            if (layerName == null)
                ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, "Argument 'layerName' was null.");

            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The layer table is opened for write, and an unknown name throws before any
                    // record is opened.
                    OdDbLayerTable layerTable = (OdDbLayerTable)database.getLayerTableId().safeOpenObject(OpenMode.kForWrite);
                    if (!layerTable.has(layerName))
                        ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, String.Format("Couldn't get the layer specified: {0}", layerName));

                    OdDbLayerTableRecord layer = (OdDbLayerTableRecord)layerTable.getAt(layerName).safeOpenObject(OpenMode.kForWrite);
                    // The record is written only when its state differs from the request. With
                    // enable true and isOff() true, setIsOff(false) runs; if the layer is already
                    // on, nothing is written.
                    if (layer.isOff() == enable)
                        layer.setIsOff(!enable);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                    // The invalidation sits in the finally block, so it also runs after a thrown
                    // name check. It is skipped while dirtyState is true, and it uses the helper
                    // stored by the last reset call to SetupDevice.
                    if (!dirtyState)
                        layoutHelper.gsModel().invalidate(OdGsModel.InvalidationHint.kInvalidateAll);
                }
            }
        }

        /// <summary>
        /// Batch method to toggle the state of specified layers in one pass
        /// </summary>
        /// <param name="layers">Layers to toggle</param>
        public void ToggleLayers(List<DWGLayer> layers)
        {
            // Applies IsOff from each list entry using one table open, one transaction and one
            // invalidation. Unlike the single-layer overload, each state is written even when it
            // already matches.
            if (layers == null)
                ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, "Argument 'layers' was null.");

            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    OdDbLayerTable layerTable = (OdDbLayerTable)database.getLayerTableId().safeOpenObject(OpenMode.kForWrite);
                    foreach (DWGLayer l in layers)
                    {
                        // A null entry or an unknown name throws at that entry and stops the loop
                        // there.
                        if (l == null)
                            ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, "Argument 'layer' was null ");
                        if (!layerTable.has(l.Name))
                            ImGearException.ThrowError(ImGearErrorCodes.ImGearErrorToggleLayer, String.Format("Couldn't get the layer specified: {0}", l.Name));

                        ((OdDbLayerTableRecord)layerTable.getAt(l.Name).safeOpenObject(OpenMode.kForWrite)).setIsOff(l.IsOff);
                    }
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                    // One full invalidation covers the whole batch, instead of one invalidation
                    // for each layer.
                    if (!dirtyState)
                        layoutHelper.gsModel().invalidate(OdGsModel.InvalidationHint.kInvalidateAll);
                }
            }
        }

        /// <summary>
        /// Clone a DWG page
        /// </summary>
        /// <returns>Cloned page</returns>
        public override ImGearPage Clone()
        {
            // The clone gets a wblock copy of this database and the same module services, so later
            // edits to either page do not reach the other's database.
            return new ImGearDWGPage(database, OdaServices);
        }

        /// <summary>
        /// Chooses the writer by format code. WBD writes every layout through WriteAsWDX. WDX uses
        /// the per-layer SVG merge only when the bounding-box option is true, and otherwise falls
        /// through. DWG and DXF write the native database at vAC32. All other codes, including WDX
        /// without the option, go to the base class.
        /// </summary>
        internal override bool SavePageByFmtInfo(ImGearSaveFile file, int nPage, int nPages, int nFmt)
        {
            if (nFmt == (int)ImGearFormats.WBD)
            {
                WriteAsWDX(file, database, GetLayouts());
                return true;
            }
            if (nFmt == (int)ImGearFormats.WDX && AllLayersHaveBBoxInSaveOptions()) //to use per layer's bbox
            {
                WriteWDXMultiLayer(file.Stream);
                return true;
            }
            if (nFmt == (int)ImGearFormats.DWG)
            {
                WriteDatabase(file.Stream, SaveType.kDwg, DwgVersion.vAC32);
                return true;
            }
            if (nFmt == (int)ImGearFormats.DXF)
            {
                WriteDatabase(file.Stream, SaveType.kDxf, DwgVersion.vAC32);
                return true;
            }
            return base.SavePageByFmtInfo(file, nPage, nPages, nFmt);
        }

        /// <summary>
        /// A value under "AllLayersVectorBBoxOn" in the page's SaveOptions takes precedence; if
        /// there is none, the DWG filter's parameter of the same name supplies the default. Either
        /// value is cast to bool.
        /// </summary>
        private bool AllLayersHaveBBoxInSaveOptions()
        {
            if (SaveOptions.ContainsKey("AllLayersVectorBBoxOn"))
                return (bool)SaveOptions["AllLayersVectorBBoxOn"];
            else
                return (bool)((ImGearFormatInfo)ImGearFileFormats.Filters.Get(ImGearFormats.DWG)).Parameters.GetByName("AllLayersVectorBBoxOn").Value;
        }

        /// <summary>
        /// The database is written into a native memory stream, and CopyStream then moves it to the
        /// caller's stream. The native stream is disposed in the finally block even if writeFile
        /// throws.
        /// </summary>
        protected internal void WriteDatabase(Stream outStream, SaveType saveType, DwgVersion version)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                OdMemoryStream outputStream = OdMemoryStream.createNew();

                try
                {
                    database.writeFile(outputStream, saveType, version);
                    CopyStream(outputStream, outStream);
                }
                finally
                {
                    if (outputStream != null)
                        outputStream.Dispose();
                }
            }
        }


        /// <summary>
        /// Builds one SVG document with a group per layer by exporting the page once for each layer
        /// while only that layer is on. currentLayers is a separate snapshot of the starting
        /// states, and it is restored at the end; layers is the list that gets mutated.
        /// </summary>
        private void WriteWDXMultiLayer(Stream savetostream)
        {
            List<DWGLayer> currentLayers = GetLayers();
            List<DWGLayer> layers = GetLayers();
            int i;
            for (i = 0; i < layers.Count; i++)
                layers[i].IsOff = true; // turn all layers off
            // All layers are switched off in one batch before the per-layer exports begin.
            ToggleLayers(layers);
            XmlDataDocument combined = null; // place to put each export
            XmlElement parent = null;
            for (i = 0; i < layers.Count; i++)
            {
                DWGLayer l = layers[i]; //for each layer..
                l.IsOff = false;
                // ToggleLayer applies IsOff false to this single layer, and the layer is switched
                // back off after its export.
                ToggleLayer(l); //  ..turn on just that layer
                XmlDataDocument doc = new XmlDataDocument();
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    ExportSVG(stream);
                    // The memory stream is rewound to the start before Load, so the document is
                    // parsed from the first byte ExportSVG wrote.
                    long last = stream.Seek(0, System.IO.SeekOrigin.Begin);
                    doc.Load(stream);
                    if (combined == null)
                    {
                        // The first export becomes the combined document. Its root's children are
                        // moved into a group whose id is the layer name. That group goes inside a
                        // group with id layer0, which is appended back under the root.
                        combined = doc; // each export is a new document and is placed directly as children of svg root
                        XmlElement root = combined.DocumentElement;
                        XmlNodeList children = root.ChildNodes; //place each
                        parent = combined.CreateElement("g", combined.DocumentElement.NamespaceURI);
                        parent.SetAttribute("id", "layer0");

                        XmlElement current = combined.CreateElement("g", combined.DocumentElement.NamespaceURI);
                        current.SetAttribute("id", l.Name);

                        // AppendChild moves each node out of the root, so the live child list
                        // shrinks until it is empty.
                        while (children.Count > 0)
                        {
                            XmlNode moved = current.AppendChild(children[0]);
                        }

                        XmlNode first = parent.AppendChild(current);
                        XmlNode childNode = root.AppendChild(parent);

                    }
                    else
                    {
                        // For later exports, only the root's child nodes are deep-imported into
                        // the combined document under a new group named after the layer; that
                        // export's root element and its attributes are not carried over.
                        XmlNodeList children = doc.DocumentElement.ChildNodes;
                        XmlElement current = combined.CreateElement("g", combined.DocumentElement.NamespaceURI);
                        current.SetAttribute("id", l.Name);

                        for (int j = 0; j < children.Count; j++)
                        {
                            XmlNode copied = parent.OwnerDocument.ImportNode(children[j], true);
                            current.AppendChild(copied);
                        }

                        // For layers A then B, the result is svg > g#layer0 > g#A, g#B, with each
                        // export's content in its own group.
                        XmlNode childNode = parent.AppendChild(current);
                    }
                }
                // The layer is switched off again, so each export shows exactly one layer.
                l.IsOff = true;
                ToggleLayer(l); //turn off layer
            }
            // After saving, ToggleLayers writes every state from the snapshot, which brings back
            // the visibility the layers had before the export.
            combined.Save(savetostream);
            ToggleLayers(currentLayers); //turn layers back on
        }


        /// <summary>
        /// Update entity (changes apply immediately)
        /// </summary>
        /// <param name="entity">CAD entity</param>
        public void UpdateEntity(CADEntity entity)
        {
            // Passes this page's database to the entity, which applies its changes; no lock or
            // transaction is taken here.
            entity.CommitChanges(database);
        }

        /// <summary>
        /// Erase entity
        /// </summary>
        /// <param name="entity">Entity to erase</param>
        public void EraseEntity(CADEntity entity)
        {
            // Passes this page's database to the entity, which erases itself; as with
            // UpdateEntity, no lock or transaction is taken here.
            entity.Erase(database);
        }

        /// <summary>
        /// Update lights dwg page will return during the next execution of GetLights()
        /// </summary>
        /// <param name="lights"></param>
        public void UpdateLights(List<CADLight> lights)
        {
            // Commits each light to this database in list order.
            foreach (CADLight light in lights)
                light.CommitChanges(database);
        }

        /// <summary>
        /// Update light with given changes
        /// </summary>
        /// <param name="light">Light to update</param>
        public void UpdateLight(CADLight light)
        {
            light.CommitChanges(database);
        }

        /// <summary>
        /// Maps the working-space value to model space, paper space or the active layout's block
        /// table record, opened in the requested mode. Any other value returns null.
        /// </summary>
        private OdDbBlockTableRecord GetWorkingSpace(CADWorkingSpace space, OpenMode openMode)
        {
            switch (space)
            {
                case CADWorkingSpace.MODELSPACE:
                    return (OdDbBlockTableRecord)database.getModelSpaceId().safeOpenObject(openMode);
                case CADWorkingSpace.PAPERSPACE:
                    return (OdDbBlockTableRecord)database.getPaperSpaceId().safeOpenObject(openMode);
                case CADWorkingSpace.ACTIVELAYOUT:
                    return (OdDbBlockTableRecord)database.getActiveLayoutBTRId().safeOpenObject(openMode);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Get page's lights.
        /// </summary>
        /// <returns>List of lights or empty list if there are no lights in the page.</returns>
        public List<CADLight> GetLights()
        {
            // Only model space is scanned, whatever layout is active. Each object is opened for
            // write, and those that are lights are wrapped; with no lights, the list comes back
            // empty.
            List<CADLight> lights = new List<CADLight>();

            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    OdDbObjectIterator iter = GetWorkingSpace(CADWorkingSpace.MODELSPACE, OpenMode.kForRead).newIterator();
                    while (!iter.done())
                    {
                        OdDbObject obj = (OdDbObject)iter.objectId().safeOpenObject(OpenMode.kForWrite);
                        if (obj is OdDbLight)
                            lights.Add(new CADLight((OdDbLight)obj));
                        iter.step();
                    }
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
            return lights;
        }

        /// <summary>
        /// Add a new light into a model space of the page.
        /// </summary>
        /// <returns>A new light with default values.</returns>
        public CADLight CreateLight()
        {
            // The new light takes the database defaults and is appended to model space, opened for
            // write, before it is wrapped and returned. It is therefore already part of the
            // drawing and appears in later GetLights results.
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    OdDbLight newLight = OdDbLight.createObject();
                    newLight.setDatabaseDefaults(database);
                    OdDbObjectId id = GetWorkingSpace(CADWorkingSpace.MODELSPACE, OpenMode.kForWrite).appendOdDbEntity(newLight);

                    return new CADLight(newLight);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Extracts text from the page.
        /// </summary>
        /// <returns>List of texts</returns>
        public List<CADText> ExtractText()
        {
            // Reads text from the active layout's space.
            return ExtractText(CADWorkingSpace.ACTIVELAYOUT);
        }

        /// <summary>
        /// Extracts text from the page's working space.
        /// </summary>
        /// <param name="space">Working space.</param>
        /// <returns>List of texts</returns>
        public List<CADText> ExtractText(CADWorkingSpace space)
        {
            List<CADText> textObject = new List<CADText>();

            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // Collects single-line text, multi-line text, and the visible attributes of
                    // block references in the given space. The contents of a referenced block
                    // definition are not scanned; only the reference's attributes are.
                    OdDbObjectIterator iter = GetWorkingSpace(space, OpenMode.kForRead).newIterator();
                    while (!iter.done())
                    {
                        OdDbEntity entity = iter.objectId().safeOpenObject(OpenMode.kForRead) as OdDbEntity;
                        if (entity != null)
                        {
                            if (entity is OdDbText)
                            {
                                textObject.Add(new CADSingleLineText((OdDbText)entity));
                            }
                            else if (entity is OdDbMText)
                            {
                                textObject.Add(new CADMultiLineText((OdDbMText)entity));
                            }
                            else if (entity is OdDbBlockReference)
                            {
                                // Only attributes attached to this block reference are visited, in
                                // the order its attribute iterator returns them.
                                OdDbObjectIterator attribIter = ((OdDbBlockReference)entity).attributeIterator();
                                while (!attribIter.done())
                                {
                                    // Each attribute stays open after it has been read. The
                                    // wrapper receives either the multi-line text taken from the
                                    // attribute or the attribute itself.
                                    OdDbAttribute attr = (OdDbAttribute)attribIter.objectId().safeOpenObject(OpenMode.kForRead);
                                    {
                                        // invisible attributes are skipped
                                        if (!attr.isInvisible())
                                        {
                                            // attribute contains multi-line text
                                            if (attr.isMTextAttribute())
                                            {
                                                // For an attribute holding multi-line text, the
                                                // multi-line text object the attribute returns is
                                                // wrapped, not the attribute itself.
                                                textObject.Add(new CADMultiLineText(attr.getMTextAttribute()));
                                            }
                                            else
                                            {
                                                // attribute contains single line text
                                                textObject.Add(new CADSingleLineText(attr));
                                            }
                                        }
                                    }
                                    // The attribute iterator moves forward whether or not the
                                    // attribute was added, so invisible attributes are passed over
                                    // without stopping the loop.
                                    attribIter.step();
                                }
                            }
                        }
                        // Objects that are not entities, and entities of other types, are passed
                        // over in the same way.
                        iter.step();
                    }
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
            return textObject;
        }

        /// <summary>
        /// Create a new linear ruler with default settings in the active layout of the page.
        /// </summary>
        /// <returns>New linear ruler.</returns>
        public CADLinearRuler CreateLinearRuler()
        {
            // Adds the ruler to the active layout's space.
            return CreateLinearRuler(CADWorkingSpace.ACTIVELAYOUT);
        }

        /// <summary>
        /// Create a new linear ruler with default settings in particular working space of the page.
        /// </summary>
        /// <returns>New linear ruler.</returns>
        public CADLinearRuler CreateLinearRuler(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The aligned dimension gets the database defaults and is appended to the
                    // chosen space opened for write, so it is part of the drawing before it is
                    // wrapped.
                    OdDbAlignedDimension newRuler = OdDbAlignedDimension.createObject();
                    newRuler.setDatabaseDefaults(database);
                    GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newRuler);

                    return new CADLinearRuler(newRuler);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Create a new line with default settings.
        /// </summary>
        /// <returns>New line.</returns>
        public CADLine CreateLine()
        {
            // Adds the line to the active layout's space.
            return CreateLine(CADWorkingSpace.ACTIVELAYOUT);
        }
        /// <summary>
        /// Create a new line with default settings.
        /// </summary>
        /// <returns>New line.</returns>
        public CADLine CreateLine(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // Same create, apply defaults, append and wrap steps as the other creators;
                    // the line takes the database defaults only.
                    OdDbLine newLine = OdDbLine.createObject();
                    newLine.setDatabaseDefaults(database);
                    GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newLine);
                    return new CADLine(newLine);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Create a new single line text with default settings.
        /// </summary>
        /// <returns>New single line text.</returns>
        public CADSingleLineText CreateSingleLineText()
        {
            // Adds the text to the active layout's space.
            return CreateSingleLineText(CADWorkingSpace.ACTIVELAYOUT);
        }
        /// <summary>
        /// Create a new single line text with default settings.
        /// </summary>
        /// <returns>New single line text.</returns>
        public CADSingleLineText CreateSingleLineText(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The new text entity is created, given the database defaults and appended to
                    // the chosen space before it is wrapped, so it is already part of the drawing.
                    OdDbText newSingleLineText = OdDbText.createObject();
                    newSingleLineText.setDatabaseDefaults(database);
                    GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newSingleLineText);
                    return new CADSingleLineText(newSingleLineText);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Create a new circle with default settings.
        /// </summary>
        /// <returns>New circle.</returns>
        public CADCircle CreateCircle()
        {
            // Adds the circle to the active layout's space.
            return CreateCircle(CADWorkingSpace.ACTIVELAYOUT);
        }
        /// <summary>
        /// Create a new circle with default settings.
        /// </summary>
        /// <returns>New circle.</returns>
        public CADCircle CreateCircle(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The new circle takes the database defaults and is appended to the chosen
                    // space opened for write before it is wrapped.
                    OdDbCircle newCircle = OdDbCircle.createObject();
                    newCircle.setDatabaseDefaults(database);
                    GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newCircle);
                    return new CADCircle(newCircle);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Create a new 3d face with default settings.
        /// </summary>
        /// <returns>New 3d face.</returns>
        public CADFace CreateFace()
        {
            // Adds the face to the active layout's space.
            return CreateFace(CADWorkingSpace.ACTIVELAYOUT);
        }
        /// <summary>
        /// Create a new 3d face with default settings.
        /// </summary>
        /// <returns>New 3d face.</returns>
        public CADFace CreateFace(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // A face entity is created, given the database defaults and appended to the
                    // chosen space before it is wrapped in CADFace.
                    OdDbFace newFace = OdDbFace.createObject();
                    newFace.setDatabaseDefaults(database);
                    OdDbObjectId result = GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newFace);
                    
                    return new CADFace(newFace);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }

        /// <summary>
        /// Create a new rectangle with default settings.
        /// </summary>
        /// <returns>New rectangle.</returns>
        public CADRectangle CreateRectangle()
        {
            // Adds the rectangle to the active layout's space.
            return CreateRectangle(CADWorkingSpace.ACTIVELAYOUT);
        }
        /// <summary>
        /// Create a new rectangle with default settings.
        /// </summary>
        /// <returns>New rectangle.</returns>
        public CADRectangle CreateRectangle(CADWorkingSpace space)
        {
            lock (ImGearFileFormatModule.Lock)
            {
                MemoryTransaction trans = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // Creates the same face entity type as CreateFace; only the wrapper it
                    // returns, CADRectangle, is different.
                    OdDbFace newRectangle = OdDbFace.createObject();
                    newRectangle.setDatabaseDefaults(database);
                    OdDbObjectId result = GetWorkingSpace(space, OpenMode.kForWrite).appendOdDbEntity(newRectangle);

                    return new CADRectangle(newRectangle);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(trans);
                }
            }
        }
    }
}
