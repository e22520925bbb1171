/*
 * Wraps a Teigha DGN database as a CAD page. Construction loads the database (from the page data,
 * or by writing another database to a temp file and reading it back), copies its 256-entry colour
 * palette, selects the default model, the recommended view group and the view with index 0, then
 * sets the renderer and zooms to extents. The public getters and setters enumerate or switch
 * models, view groups and views by iterating Teigha tables while holding the BQD.A lock inside a
 * MemoryManager transaction. Setters replace the stored element IDs and call ResetDevices.
 * SetupDevice then builds a device from the stored model and view IDs, the palette and the context
 * that InitContext creates.
 */
using ImageGear.Core;
using Teigha.Core;
using Teigha.TG;
using System;
using System.Collections;
using System.IO;
using A;

namespace ImageGear.Formats.CAD
{
    /// <summary>
    /// Class providing an abstraction for a DGN page.
    /// </summary>
    public class ImGearDGNPage : ImGearCADPage
    {
        #region Member Variables
        /// <summary>
        /// Property type code that AC handles here by writing the model names; any other type goes
        /// to the base class.
        /// </summary>
        private const int DgnModelNamesProperty = 13;

        /// <summary>
        /// Database owned by this page; every model, view group and view lookup goes through it.
        /// </summary>
        OdDgDatabase m_dgDb = null;
        /// <summary>
        /// Stays null until InitContext runs, so the first SetupDevice call needs reset true before
        /// m_context can be used.
        /// </summary>
        OdGiContextForDgDatabase m_context = null;
        /// <summary>
        /// Current view group; SetActiveView searches only inside this group, so it must be set
        /// before any view is chosen.
        /// </summary>
        OdDgElementId m_viewGroupId;
        /// <summary>
        /// Current model; SetActiveModel also pushes it to the database with setActiveModelId.
        /// </summary>
        OdDgElementId m_modelId;
        /// <summary>
        /// Current view within m_viewGroupId; the setters dispose the previous ID before storing a
        /// new one.
        /// </summary>
        OdDgElementId m_activeViewId;
        #endregion

        #region Constructor
        internal ImGearDGNPage(WDB id, BQD context)
            : base(context)
        {
            // The palette array must exist before the database palette is copied into it.
            palette = new uint[256];
            
            // The database is loaded first because the palette copy and SetActiveDGNObjects both
            // read m_dgDb.
            m_dgDb = getOdDgDatabase(id.FB, context.R);
            OdDgColorTable.currentPalette(m_dgDb).CopyTo(palette, 0);
            // No device reset during construction; SetRenderer and ZoomExtents follow once model
            // and view are chosen.
            SetActiveDGNObjects(false);
            SetRenderer(renderer);
            this.Camera.ZoomExtents(true);
        }

        /// <summary>
        /// Gives the new page its own database instance by writing the given one to a temp file and
        /// reading it back, so the two pages can switch models and views independently.
        /// </summary>
        internal ImGearDGNPage(OdDgDatabase otdOdDgDatabase, BQD context)
            : base(context)
        {
            //use the passed DGN DB, we'll save it to a temp file name and restore
            string fileName = System.IO.Path.GetTempFileName();
            otdOdDgDatabase.writeFile(fileName);
            m_dgDb = getOdDgDatabase(fileName, context.R);
            palette = new uint[256];
            OdDgColorTable.currentPalette(m_dgDb).CopyTo(palette, 0);
            // The temp file is removed only after it has been read and the palette copied.
            if (File.Exists(fileName))
                File.Delete(fileName);
                
            // The new page starts at the default model, recommended view group and view 0, not at
            // whatever selection the source page had.
            SetActiveDGNObjects(false);
            SetRenderer(renderer);
            this.Camera.ZoomExtents(true);
        }

        private OdDgDatabase getOdDgDatabase(string fileName, OdExDgnHostAppServices DgHost)
        {
            // The host services object passed in (context.R in the constructors) performs the
            // actual read.
            OdDgDatabase otdOdDgDatabase = DgHost.readFile(fileName);
            return otdOdDgDatabase;
        }

        private OdDgDatabase getOdDgDatabase(Stream stream, OdExDgnHostAppServices DgHost)
        {
            //read file to temp file, get the database, then close it
            string fileName = System.IO.Path.GetTempFileName();

            FileStream fileStream = new FileStream(fileName, FileMode.Open);
            byte[] Buffer = new byte[2048];
            int NumBytesRead;
            // Copies in 2048-byte chunks until Read returns 0; a 5000-byte stream is written as
            // 2048, 2048 and 904 bytes.
            while ((NumBytesRead = stream.Read(Buffer, 0, Buffer.Length)) > 0)
            {
                fileStream.Write(Buffer, 0, NumBytesRead);
            }
            // Flushing before the read lets readFile see every copied byte.
            fileStream.Flush();

            OdDgDatabase otdOdDgDatabase = getOdDgDatabase(fileName, DgHost);
            // The stream is disposed only after the database is read from the file, and before the
            // file is deleted.
            fileStream.Dispose();
            if (File.Exists(fileName))
                File.Delete(fileName);


            return otdOdDgDatabase;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set the model and view to the defaults
        /// </summary>
        public void SetDefaultModelView()
        {
            // Reapplies the defaults chosen at construction and, unlike construction, resets
            // devices afterwards.
            SetActiveDGNObjects(true);
        }
                
        /// <summary>
        /// Returns the names of the views in the active view group
        /// </summary>
        /// <returns>An array of names</returns>
        public string[] GetViews()
        {
            // Every database access here takes the BQD.A lock and a memory transaction; the
            // finally block stops the transaction even on an exception or an early return.
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    // Names come back in iterator order; an empty view group gives an empty array.
                    ArrayList retValues = new ArrayList();
                    OdDgElementIterator iter = ((OdDgViewGroup)m_viewGroupId.safeOpenObject()).createIterator();
                    while (!iter.done())
                    {
                        OdDgView pView = (OdDgView)iter.item().safeOpenObject();
                        int index = retValues.Add(pView.getName());
                        iter.step();
                    }
                    return (string[])retValues.ToArray(typeof(string));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Returns the current active view in the active view group
        /// </summary>
        /// <returns>Name of the current active view</returns>
        public string GetActiveViewName()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    // Opens the stored active view ID; it reflects the last successful
                    // SetActiveView or SetActiveViewGroup call.
                    return ((OdDgView)m_activeViewId.safeOpenObject()).getName();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Returns the current active view index [0..7] in the active view group
        /// </summary>
        /// <returns>Index of the current active view</returns>
        public int GetActiveViewIndex()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    // Returns the view's own index, the value SetActiveView(int) matches against.
                    return ((OdDgView)m_activeViewId.safeOpenObject()).getIndex();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Sets the active view 
        /// </summary>
        /// <param name="viewName">Active view name</param>
        public void SetActiveView(string viewName)
        {
            // A null name raises BadValue before the lock is taken.
            if (viewName == null)
                ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadValue, JSD.B(34512)/*viewName*/);

            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    OdDgElementIterator iter = ((OdDgViewGroup)m_viewGroupId.safeOpenObject()).createIterator();
                    while (!iter.done())
                    {
                        OdDgView pView = (OdDgView)iter.item().safeOpenObject();
                        // Names are compared with ==, an exact case-sensitive match; if several
                        // views share a name, the first in iteration order wins.
                        if (pView.getName() == viewName)
                        {
                            if (m_activeViewId != null)
                                m_activeViewId.Dispose();
                            m_activeViewId = iter.item();
                            // Returning inside try still runs the finally block, so the
                            // transaction is stopped and devices are reset.
                            return;
                        }
                        iter.step();
                    }
                    // Reached only when no view matched; the active view stays as it was, and
                    // devices are still reset in finally.
                    ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadValue, string.Format(JSD.B(34563), viewName));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                    ResetDevices();
                }
            }

        }

        /// <summary>
        /// Sets the active view by index [0..7]
        /// </summary>
        /// <param name="index">Active view index</param>
        public void SetActiveView(int index)
        {
            // The public overload always resets devices after the change.
            SetActiveView(index, true);
        }

        private void SetActiveView(int index, bool reset)
        {                        
            // Indexes outside 0..7 raise BadValue. An index in range that no view in the group
            // carries leaves the active view unchanged without any error.
            if (index < 0 || index > 7)
                ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadValue, JSD.B(34626));
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    OdDgElementIterator iter = ((OdDgViewGroup)m_viewGroupId.safeOpenObject()).createIterator();
                    while (!iter.done())
                    {
                        OdDgView pView = (OdDgView)iter.item().safeOpenObject();
                        if (pView.getIndex() == index)
                        {
                            if (m_activeViewId != null)
                                m_activeViewId.Dispose();
                            m_activeViewId = iter.item();
                            return;
                        }
                        iter.step();
                    }
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                    // SetActiveViewGroup and SetActiveDGNObjects pass false here, so device
                    // resetting stays under their own control.
                    if (reset)
                        ResetDevices();
                }
            }
        }

        /// <summary>
        /// Returns the names of view groups in DGN page
        /// </summary>
        /// <returns>An array of view group names</returns>
        public string[] GetViewGroups()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    ArrayList retValues = new ArrayList();
                    // Iterates the database's view group table, not the active group, so every
                    // group is listed.
                    OdDgElementIterator iter = m_dgDb.getViewGroupTable().createIterator();
                    while (!iter.done())
                    {
                        OdDgViewGroup pViewGroup = (OdDgViewGroup)iter.item().safeOpenObject();
                        int index = retValues.Add(pViewGroup.getName());
                        iter.step();
                    }
                    return (string[])retValues.ToArray(typeof(string));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Returns the currently active view group 
        /// </summary>
        /// <returns>Name of the current active view group</returns>
        public string GetActiveViewGroup()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    return ((OdDgViewGroup)m_viewGroupId.safeOpenObject()).getName();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Sets the active view group
        /// </summary>
        /// <param name="viewGroupName">Active view group name</param>
        public void SetActiveViewGroup(string viewGroupName)
        {
            // A null name raises BadViewGroup before the lock is taken.
            if (viewGroupName == null)
                ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadViewGroup, JSD.B(34747));

            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    OdDgElementIterator iter = m_dgDb.getViewGroupTable().createIterator();
                    while (!iter.done())
                    {
                        OdDgViewGroup pViewGroup = (OdDgViewGroup)iter.item().safeOpenObject();
                        if (pViewGroup.getName() == viewGroupName)
                        {
                            if (m_viewGroupId != null)
                                m_viewGroupId.Dispose();
                            m_viewGroupId = iter.item();
                            // Picks view 0 of the new group without a reset, because this method's
                            // finally resets devices once. The nested call takes BQD.A again,
                            // which the same thread may do with lock. If the new group has no view
                            // with index 0, the previous group's view stays active.
                            SetActiveView(0, false);
                            return;
                        }
                        iter.step();
                    }
                    // An unknown name leaves both the group and the view unchanged.
                    ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadViewGroup, string.Format(JSD.B(34810), viewGroupName));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                    ResetDevices();
                }
            }
        }


        /// <summary>
        /// Returns the names of models in DGN page
        /// </summary>
        /// <returns>An array of model names</returns>
        public string[] GetModels()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    ArrayList retValues = new ArrayList();
                    // Lists every model in the database's model table in iterator order.
                    OdDgElementIterator iter = m_dgDb.getModelTable().createIterator();
                    while (!iter.done())
                    {
                        OdDgModel pModel = (OdDgModel)iter.item().safeOpenObject();
                        int index = retValues.Add(pModel.getName());
                        iter.step();
                    }
                    return (string[])retValues.ToArray(typeof(string));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Returns the currently active model 
        /// </summary>
        /// <returns>Name of the current active model</returns>
        public string GetActiveModel()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    // Reflects the last successful SetActiveModel call, or the database default
                    // set at construction.
                    return ((OdDgModel)m_modelId.safeOpenObject()).getName();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        /// <summary>
        /// Sets the active model
        /// </summary>
        /// <param name="modelName">Active model name</param>
        public void SetActiveModel(string modelName)
        {
            // The public overload always resets devices after the change.
            SetActiveModel(modelName, true);
        }
        
        private void SetActiveModel(string modelName, bool reset)
        {
            // A null name raises BadModel before the lock is taken.
            if (modelName == null)
                ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadModel, JSD.B(34887));

            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {
                    OdDgElementIterator iter = m_dgDb.getModelTable().createIterator();
                    while (!iter.done())
                    {
                        OdDgModel pModel = (OdDgModel)iter.item().safeOpenObject();
                        if (pModel.getName() == modelName)
                        {
                            if (m_modelId != null)
                                m_modelId.Dispose();
                            m_modelId = iter.item();
                            // Also marks the model active in the database, so the database and
                            // m_modelId agree.
                            m_dgDb.setActiveModelId(m_modelId);
                            return;
                        }
                        iter.step();
                    }
                    // An unknown name leaves the current model unchanged; devices are still reset
                    // when reset is true.
                    ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadModel, string.Format(JSD.B(34940), modelName));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                    if (reset)
                        ResetDevices();
                }
            }
        }
                
        #endregion

        #region Private and Protected Members
        /// <summary>
        /// Setup a DGN rendering context using the DGN active view and model
        /// </summary>
        private void InitContext()
        {            
            // Rebuilds the rendering context from the current active view, so it must run after
            // any view change that should affect drawing.
            lock (BQD.A)
            {
                // The opened view is disposed when the using block ends, once the context has been
                // created from it.
                using (OdDgView pView = (OdDgView)m_activeViewId.safeOpenObject())
                {
                    OdGiContextForDgDatabase pContext = OdGiContextForDgDatabase.createObject(m_dgDb, pView);
                    pContext.setPlotGeneration(true);
                    pContext.enableGsModel(true);
                    pContext.setDatabase(m_dgDb);

                    m_context = pContext;
                }
            }
        }

        /// <summary>
        /// With reset true, the context is rebuilt first, so the device reflects the current active
        /// view.
        /// </summary>
        protected internal override OdGsDevice SetupDevice(OdGsDevice device, bool reset)
        {
            if (reset)
                InitContext();

            lock (BQD.A)
            {
                using (OdDgModel pModel = (OdDgModel)m_modelId.safeOpenObject())
                {
                    // Entry 255 is overwritten with the model background on every call. The
                    // library then adjusts the palette for that background before it goes to the
                    // device.
                    palette[255] = pModel.getBackground();
                    bool invertPalette = OdDgColorTable.correctPaletteForWhiteBackground(palette);
                    
                    m_context.setPaletteBackground(0);
                    
                    // Wraps the given device for the stored model and active view, using
                    // m_context.
                    OdGsDeviceForDgModel gsdevice = OdGsDeviceForDgModel.setupModelView(m_modelId, m_activeViewId, device, m_context);
                    // The full 256-entry palette is passed, including the background stored in
                    // entry 255.
                    gsdevice.setLogicalPalette(palette, palette.Length);
                    gsdevice.setBackgroundColor(pModel.getBackground());

                    return gsdevice;
                }
            }
        }

        /// <summary>
        /// Obtain the active model view information, the default model view if not already set
        /// </summary>
        /// <param name="reset">Whether the devices are reset afterwards</param>
        private void SetActiveDGNObjects(bool reset)
        {
            // Resets the selection to the database default model, the recommended view group and
            // view 0. It runs under BQD.A but opens no memory transaction itself; the nested
            // SetActiveView starts one.
            lock (BQD.A)
            {
                m_modelId = m_dgDb.getDefaultModelId();
                m_dgDb.setActiveModelId(m_modelId);
                                
                m_viewGroupId = m_dgDb.recommendActiveViewGroupId();
                SetActiveView(0, false);
                if (reset)
                {
                    ResetDevices();
                }
            }
        }

        /// <summary>
        /// Same result as GetModels, but a missing model table raises BadModelTable instead of
        /// failing later.
        /// </summary>
        private string[] GetModelNames()
        {
            lock (BQD.A)
            {
                MemoryTransaction mTr = MemoryManager.GetMemoryManager().StartTransaction();

                try
                {

                    OdDgModelTable pDgModelTable = m_dgDb.getModelTable();
                    if (pDgModelTable == null)
                    {
                        ImGearException.ThrowError(ImGearErrorCodes.GearFmtError_BadModelTable, JSD.B(35007));
                        return null;
                    }

                    ArrayList nameList = new ArrayList();

                    OdDgElementIterator modelIterator = pDgModelTable.createIterator();
                    while (!modelIterator.done())
                    {
                        OdDgModel pModel = (OdDgModel)modelIterator.item().safeOpenObject();
                        nameList.Add(pModel.getName());
                        modelIterator.step();
                    }
                    return (string[])nameList.ToArray(typeof(string));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mTr);
                }
            }
        }

        
        #endregion

        #region Overrides

        internal override bool AC(WDB imageData, Int32 propId, Int32 iter, Int32 propType)
        {
            // Only property type 13 is handled here; it passes the database and the current model
            // names to CF.
            switch (propType)
            {
                case DgnModelNamesProperty:
                    CF(imageData, m_dgDb, GetModelNames());
                    return true;
                default:
                    return base.AC(imageData, propId, iter, propType);
            }
        }

        public override ImGearPage Clone()
        {
            // The clone goes through the temp-file constructor with this page's JB context, so it
            // gets its own database and starts at the default model and view.
            return new ImGearDGNPage(m_dgDb, this.JB);
        }
        #endregion
    }

}
