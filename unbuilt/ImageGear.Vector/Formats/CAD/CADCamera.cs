/*
 * Controls the camera of view 0 on the page's graphics device: position, target, roll, orbit, zoom
 * and pan, plus mapping a screen point back to world space. Each view operation takes
 * CADSession.SyncRoot and runs inside a MemoryTransaction that a finally block always stops, then
 * invalidates the device so the next render redraws. ViewRect is the shared pixel size: setting it
 * builds a new RGB image for the page and resizes the device, and both ZoomExtents and UpdateView
 * depend on it. Zooming or rolling about a point calls Pan, which takes the same lock again; C#
 * allows this on the same thread.
 */
using ImageGear.Core;
using ImageGear.Formats.CAD.Internal;
using System;
using Teigha.Core;
using Teigha.TD;
namespace ImageGear.Formats.CAD
{
    public class CADCamera
    {
        /// <summary>
        /// Owning page, whose odaDevice, DIB and VC fields this camera reads and replaces.
        /// </summary>
        ImGearCADPage currentPage;
        /// <summary>
        /// Default 512x512 size, which only reaches the device once ViewRect is assigned or
        /// UpdateView runs.
        /// </summary>
        ImGearRectangle viewRect = new ImGearRectangle(512, 512);
        internal CADCamera(ImGearCADPage page)
        {
            currentPage = page;
        }
        public ImGearRectangle ViewRect
        {
            get { return viewRect; }
            set
            {
                viewRect = new ImGearRectangle(value);
                // Zero or negative width or height is rejected before any image or device is
                // touched.
                if (viewRect.Width <= 0 || viewRect.Height <= 0)
                    ImGearException.ThrowError(ImGearErrorCodes.CPAGEBADDIMENSION,"Bad dimensions of viewpoint");
                // New 24-bit RGB image (three 8-bit channels) with the requested size; it becomes
                // the page's VC.
                var image = ImGearDIB.FromDimensionsAndConfig(viewRect.Width, viewRect.Height, new ImGearColorSpace(ImGearColorSpaceIDs.RGB), new int[] { 8, 8, 8 }, false);
                    // When the page already has a DIB, it is handed with the new image to
                    // GetDIBFromImage before VC is replaced.
                    if (currentPage.DIB != null)
                        ImGearDIB.GetDIBFromImage(image, currentPage.DIB);
                    currentPage.VC = image;
                // Right and Bottom get +1, and the y pair is passed bottom first, top second;
                // UpdateView uses the same mapping, so both sizes stay in step.
                currentPage.odaDevice.onSize(new OdGsDCRect(viewRect.Left, viewRect.Right + 1, viewRect.Bottom + 1, viewRect.Top));
                InvalidateDevice();
            }
        }
        /// <summary>
        /// this function sets the position of the camera in 3d space without and other adjustents
        /// </summary>
        public void SetPosition(double x, double y, double z)
        {
            // Device calls are serialized across the session, and the transaction is stopped even
            // if a view call throws.
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // Only the eye point changes; target, up vector, field size and projection are
                    // read back and passed unchanged, so the sight direction turns toward the same
                    // target.
                    var view = currentPage.odaDevice.viewAt(0);
                    view.setView(new OdGePoint3d(x, y, z), view.target(), view.upVector(), view.fieldWidth(), view.fieldHeight(),
                        view.isPerspective() ? OdGsView.Projection.kPerspective : OdGsView.Projection.kParallel);
                    InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// changes the target of the camera in the 3d space
        /// </summary>
        public void LookAt(double x, double y, double z)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                        // The eye point is kept and only the target moves, so the camera turns in
                        // place.
                        var view = currentPage.odaDevice.viewAt(0);
                        view.setView(view.position(), new OdGePoint3d(x, y, z), view.upVector(), view.fieldWidth(), view.fieldHeight(),
                            view.isPerspective() ? OdGsView.Projection.kPerspective : OdGsView.Projection.kParallel);
                        InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Rolls camera along the sight axis by specified angle
        /// </summary>
        /// <param name="angle">Angle in radians</param>
        public void Roll(double angle)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                        // Rolls about the sight axis through the view centre; the overload below
                        // shifts that axis to a chosen pixel.
                        currentPage.odaDevice.viewAt(0).roll(angle);
                        InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// this function rolls the camera around an axis parallel to the sight and passing the screen point (x;y)
        /// the x and y coordinates are in pixels
        /// </summary>
        public void Roll(double angle, double x, double y)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    var view = currentPage.odaDevice.viewAt(0);
                    // Copy of the eye point, turned in place into device pixels by
                    // worldToDeviceMatrix; pos is read as the screen anchor below.
                    var pos = new OdGePoint3d(view.position());
                    var deviceOrigin = pos.transformBy(view.worldToDeviceMatrix());
                    if (view.isPerspective())
                        if (view.mode() == OdGsView.RenderMode.kWireframe)
                            pos.set(0.5, 0.5, 0.0).transformBy(view.screenMatrix());
                    // Offset from anchor to the requested pixel; e.g. anchor (256, 256) and pixel
                    // (300, 200) give (44, -56).
                    double localX = x - pos.x;
                    double localY = y - pos.y;
                    // Pans the chosen pixel onto the anchor, rolls there, then pans back by the
                    // same offset, so the roll turns about (x, y).
                    Pan(-localX, -localY);
                    view.roll(angle);
                    Pan(localX, localY);
                    InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Orbits camera in x and y axis. setting x to Math.PI will make the camera theoretically rotate 180 degrees on the y axis along it's target
        /// </summary>
        public void Orbit(double x, double y)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                        // Both angles are passed straight to the device view's orbit.
                        currentPage.odaDevice.viewAt(0).orbit(x, y);
                        InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Alias for ZoomExtents(false)
        /// </summary>
        public void ZoomExtents()
        {
            ZoomExtents(false);
        }
        /// <summary>
        /// Zooms the camera to best fit the document extents
        /// </summary>
        /// <param name="adjust">
        /// Specifies whether to adjust document extents into ViewRect proportions
        /// Is true the camera sets new ViewRect with width and height which level to doc extents
        /// Usually you should set false to save current ViewRect proportions
        /// </param>
        public void ZoomExtents(bool adjust)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    if (!adjust)
                    {
                        // Keeps the current pixel size; the return still runs the finally block.
                        ZoomExtents(ViewRect.Width,ViewRect.Height);
                        return;
                    }
                    var view = currentPage.odaDevice.viewAt(0);
                    var viewPE = OdAbstractViewPE.cast(view);
                    OdGeBoundBlock3d extents = new OdGeBoundBlock3d();
                    // Fills extents with the drawing's bounds for this view; only their x and y
                    // spans are used.
                    viewPE.viewExtents(view, extents);
                    double docWidth = Math.Abs(extents.maxPoint().x - extents.minPoint().x);
                    double docHeight = Math.Abs(extents.maxPoint().y - extents.minPoint().y);
                    // The float cast avoids integer division of the two ints.
                    double viewProp = ViewRect.Width / (float)ViewRect.Height;
                    double docProp = docWidth / docHeight;
                    double scain;
                    // Scales the drawing to fit inside ViewRect. Example: ViewRect 800x600 (1.33),
                    // drawing 100x50 (2.0) gives 800/100 = 8, so 800x400; drawing 50x100 (0.5)
                    // gives 600/100 = 6, so 300x600.
                    scain = viewProp > docProp ? ViewRect.Height / docHeight : ViewRect.Width / docWidth;
                    // Rounds half away from zero; the nested call then resizes ViewRect to this
                    // size.
                    ZoomExtents((int)Math.Round(docWidth * scain, MidpointRounding.AwayFromZero), (int)Math.Round(docHeight * scain, MidpointRounding.AwayFromZero));
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Zooms the camera to fit current document extents into specified width and height
        /// </summary>
        public void ZoomExtents(int width,int height)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    var view = currentPage.odaDevice.viewAt(0);
                    // Fits the drawing to the view first, then the ViewRect setter resizes the
                    // image and device to width x height.
                    OdAbstractViewPE.cast(view).zoomExtents(view);
                    ViewRect = new ImGearRectangle(width,height);
                    InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// zooms camera to specified factor
        /// </summary>
        public void Zoom(double zoomAmount)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    // The factor goes straight to the device view's zoom, about the view centre.
                    currentPage.odaDevice.viewAt(0).zoom(zoomAmount);
                    InvalidateDevice();

                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// zooms camera to specified factor, with camera focused on x and y coordinates which are in pixels
        /// </summary>
        public void Zoom(double zoomAmount, double x, double y)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    var view = currentPage.odaDevice.viewAt(0);
                    var pos = new OdGePoint3d(view.position());
                    pos.transformBy(view.worldToDeviceMatrix());
                    // Same anchor rule as the point-based Roll: eye point in pixels, or the screen
                    // centre for a perspective wireframe view.
                    if (view.isPerspective() && view.mode() == OdGsView.RenderMode.kWireframe)
                        pos.set(0.5, 0.5, 0.0).transformBy(view.screenMatrix());
                    double localX = pos.x;
                    double localY = pos.y;
                    localX = x - localX;
                    localY = y - localY;
                    // Pans the pixel onto the anchor, zooms there, and pans back, so the point
                    // under (x, y) stays in place.
                    Pan(-localX, -localY);
                    view.zoom(zoomAmount);
                    Pan(localX, localY);
                    InvalidateDevice();
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Pans the camera in chrated x and y coordinates. Coordinates are in pixels.
        /// </summary>
        public void Pan(double x, double y)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    {
                        var view = currentPage.odaDevice.viewAt(0);
                        // The pixel offset is negated because dolly moves the camera, not the
                        // drawing.
                        var vec = new OdGeVector3d(-x,-y,0.0);
                        // screenMatrix times projectionMatrix maps view coordinates to pixels; its
                        // inverse turns the pixel offset into view units. As a vector, it ignores
                        // translation.
                        vec.transformBy((view.screenMatrix() * view.projectionMatrix()).invert());
                        view.dolly(vec);
                        InvalidateDevice();
                    }
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// returns the coordinate projected on the viewpoint in the 3d space
        /// from the screen coordinates
        /// </summary>
        public double[] GetWorldCoordinateByScreen(double screenX,double screenY)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                        var view = currentPage.odaDevice.viewAt(0);
                        var target = view.target();
                        var view_direct = target - view.position();
                        var up = view.upVector();
                        // Unit screen-right direction in world space, from sight direction crossed
                        // with up.
                        var right = view_direct.crossProduct(up).normal();
                        // Project points on the view axis
                        var center = new OdGePoint3d(target);
                        // Points one world unit right of and above the target; once in pixels,
                        // they give pixels per unit on each axis.
                        var right_e = target + right;
                        var up_e = target + up;
                        // Create transform matrix to transform into normal coords
                        var transform = view.worldToDeviceMatrix();
                        right_e.transformBy(transform);
                        up_e.transformBy(transform);
                        // center is changed in place, so center.x and center.y below are the
                        // target's pixel position.
                        var transformed_target = center.transformBy(transform);
                        // Compute partitions to get right point
                        double rightPart = (screenX - center.x) / (right_e.x - center.x);
                        double upPart = (screenY - center.y) / (up_e.y - center.y);
                        // Find new coordinates of corrected point
                        var result = target + right * rightPart + up * upPart;
                        // All three coordinates are taken from the computed point.
                        return new double[] { result.x,result.y,result.z};
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        
        /// <summary>
        /// Copies this camera onto another device: sizes it to viewRect with the same mapping as
        /// the ViewRect setter, then applies the old view's position, target, up, field size and
        /// projection to its view 0. It does not invalidate either device.
        /// </summary>
        internal void UpdateView(OdGsDevice device)
        {
            lock (CADSession.SyncRoot)
            {
                MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
                try
                {
                    var oldView = currentPage.odaDevice.viewAt(0);
                    device.onSize(new OdGsDCRect(viewRect.Left, viewRect.Right + 1, viewRect.Bottom + 1, viewRect.Top));
                    var view = device.viewAt(0);
                    var pos = oldView.position();
                    var target = oldView.target();
                    var up = oldView.upVector();
                    var width = oldView.fieldWidth();
                    var height = oldView.fieldHeight();
                    view.setView(pos, target, up, width, height, oldView.isPerspective() ? OdGsView.Projection.kPerspective : OdGsView.Projection.kParallel);
                }
                finally
                {
                    MemoryManager.GetMemoryManager().StopTransaction(mt);
                }
            }
        }
        /// <summary>
        /// Marks the whole device for redraw. Callers hold SyncRoot, except the ViewRect setter,
        /// which takes no lock itself.
        /// </summary>
        void InvalidateDevice()
        {
            currentPage.odaDevice.invalidate();
        }
    }
}
