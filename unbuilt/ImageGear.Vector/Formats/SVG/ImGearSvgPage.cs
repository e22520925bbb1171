/*
 * Wraps a parsed SVG document as a vector page. Create loads the stream into an SvgDocument and
 * renders it once through the WPF drawing renderer into an ImGearCachedCanvas. It then writes the
 * rendered bounds back as the root element's width and height, and the constructor sizes a
 * three-channel 8-bit RGB DIB from them at 96 dpi. Rendering runs on the dispatcher thread from
 * ImGearSVG.MtaThread unless the caller already is the WPF application's dispatcher thread.
 * Drawing and rasterizing go through WpfRenderer, which must be set first, while the insert, paste
 * and paste-size operations throw.
 */
namespace ImageGear.Formats.SVG {
	using System;
	using System.IO;
	using System.Xml;
	using System.Windows;
	using System.Windows.Media;
	using System.Threading;
	using System.Globalization;

	using ImageGear.Core;
	using MqStr = System.String;
	using SvgDocument = SharpVectors.Dom.Svg.SvgDocument;
	using SvgWindow = SharpVectors.Dom.Css.SvgWindow;
    using SharpVectors.Dom.Svg;
    using ImageGear.Core.Utilities;
    using SharpVectors.Dom.Css;

	class ImGearSvgPage : ImGearVectorPage {
		SvgDocument m_svgDomTree = null;
		ImGearCachedCanvas m_cachedCanvas = null;

		public ImGearSvgPage(SvgDocument svgDomTree) {
				this.m_svgDomTree = svgDomTree;

				this.m_cachedCanvas = null;

				// With a null tree the DIB is left unset. Adding 0.5 before the truncating cast
				// rounds to nearest, so a width of 199.6 gives 200 and 199.4 gives 199.
				if (this.m_svgDomTree != null) {
					// use MM_96dpi_in unit. Just enough for current SVG 
					this.DIB = ImGearDIB.Create((Int32)(m_svgDomTree.RootElement.Width + 0.5),
						(Int32)(m_svgDomTree.RootElement.Height + 0.5), new ImGearColorSpace(ImGearColorSpaceIDs.RGB), new int[] { 8, 8, 8 }, false);
					this.DIB.ImageResolution.Units = ImGearResolutionUnits.INCHES;
					this.DIB.ImageResolution.XNumerator = 96;
					this.DIB.ImageResolution.XDenominator = 1;
					this.DIB.ImageResolution.YNumerator = 96;
					this.DIB.ImageResolution.YDenominator = 1;
				}
		}

		public SvgDocument SvgDomTree {
			get {
				return this.m_svgDomTree;
			}
			private set {
				this.m_svgDomTree = value;
			}
		}

		public ImGearCachedCanvas CachedCanvas {
			get {
				return this.m_cachedCanvas;
			}
			private set {
				this.m_cachedCanvas = value;
			}
		}

		internal override AttTypes AllowedAttributes {
			get {
				return AttTypes.Scalable | AttTypes.Disjoint;
			}
		}

		internal override object VectorPageHolder {
			get {
				// The canvas is built lazily here when it is missing, as after Clone, and is kept
				// for later calls.
				if (this.SvgDomTree == null)
					return null;

				if (this.CachedCanvas == null) {
					this.CachedCanvas = Draw(this.SvgDomTree);
				}

				return this.CachedCanvas;
			}
			set {
				this.CachedCanvas = value as ImGearCachedCanvas;
			}
		}

		internal override ImGearVectorPage HolderVectorPage {
			get {
				return this;
			}
		}

		/// <summary>
		/// Reports true as soon as the XML reader reaches an element named svg; malformed XML or a
		/// read error yields false instead of throwing.
		/// </summary>
		public static bool IsRightFile(ImGearBufferedIO fio) {
			if (fio == null || fio.IStream == null)
				return false;

			long oldPosition = fio.IStream.Position;
			try {
				XmlReaderSettings xmlS = new XmlReaderSettings();
				xmlS.ProhibitDtd = false;
				// A null resolver keeps external references from being fetched while DTDs are
				// still allowed.
				xmlS.XmlResolver = null;
				using (XmlReader tr = XmlReader.Create (fio.IStream, xmlS)) {
					if (tr.ReadToFollowing (@"svg")) {
						return true;
					}
				}
				return false;
			}
			catch (System.Exception) {
				return false;
			}
			finally {
				// The stream position is restored on every path so the real loader starts reading
				// where detection began.
				fio.IStream.Position = oldPosition;
			}
		}

		public static ImGearSvgPage Create(ImGearBufferedIO fio) {
			if (fio == null || fio.IStream == null)
				return null;

			ImGearCachedCanvas cachedCanvas = null;
			// The 640 by 480 window only seeds the document; the final page size comes from the
			// drawn bounds below.
			SvgDocument svgDomTree = new SvgDocument(new WpfSvgWindow(640d, 480d, null));
			svgDomTree.ReaderSettings = new XmlReaderSettings();
			svgDomTree.ReaderSettings.ProhibitDtd = false;
			svgDomTree.ReaderSettings.XmlResolver = null;
			try {
				svgDomTree.Load(fio.IStream);

				cachedCanvas = Draw(svgDomTree);
				if (cachedCanvas != null) {
					double x = 0;
					double y = 0;
					Interlocked.Exchange(ref x, cachedCanvas.Bounds.Width);
					Interlocked.Exchange(ref y, cachedCanvas.Bounds.Height);
					// Overwriting the root size with the rendered bounds makes the constructor's
					// DIB match what was actually drawn.
					svgDomTree.RootElement.Width = x;
					svgDomTree.RootElement.Height = y;
				}
			}
			catch (System.Xml.XmlException e) {
				// XML and IO failures are both reported as an unsupported page format carrying the
				// original message.
				ImGearException.ThrowError(ImGearErrorCodes.EGUnsupportedPageFormat, string.Format(CultureInfo.InvariantCulture,"EGUnsupportedPageFormat:{0}",e.Message));
				return null;
			}
			catch (System.IO.IOException e) {
				ImGearException.ThrowError(ImGearErrorCodes.EGUnsupportedPageFormat, string.Format(CultureInfo.InvariantCulture, "EGUnsupportedPageFormat:{0}", e.Message));
				return null;
			}

			// Handing over the canvas already drawn spares VectorPageHolder a second render.
			return new ImGearSvgPage(svgDomTree) {
				CachedCanvas = cachedCanvas
			};
		}

		public void SaveToFile(ImGearBufferedIO fio) {
			if (fio == null || fio.IStream == null || m_svgDomTree == null)
				return;

			XmlWriterSettings xws = new XmlWriterSettings();
			xws.Indent = true;
			// Output is indented using the platform's newline sequence; nothing is written when
			// the stream or the document is missing.
			xws.NewLineChars = System.Environment.NewLine;
			using (XmlWriter xw = XmlWriter.Create (fio.IStream, xws)) {
				m_svgDomTree.Save(xw);
			}
		}
		public override ImGearPage Clone() {
			// Only the document is cloned, so the copy renders its own canvas on first use.
			return new ImGearSvgPage(this.SvgDomTree.CloneDocument());
		}
		
		internal override void OnInsertPrepare(ImGearRenderingCommand cmd) {
			ImGearException.ThrowError (ImGearErrorCodes.EGCannotBeUsedWhereExpected, "ImGearSvgPage.OnInsertPrepare()");
		}

		internal override void OnPasteHardCopy(ImGearPasteCommand cmd) {
			ImGearException.ThrowError (ImGearErrorCodes.EGCannotBeUsedWhereExpected, "ImGearSvgPage.OnPasteHardCopy()");
		}

		internal override void PasteSize(int newWidth, int newHeight, int cropWidth, int cropHeight) {
			// isn't called for vector pages
			ImGearException.ThrowError (ImGearErrorCodes.EGCannotBeUsedWhereExpected, "ImGearSvgPage.PasteSize()");
		}

		internal override void OnDraw(ImGearCanvasCommand cc) {
			if (cc == null)
				return;
			PrepareToWork();
			WpfRenderer.Draw (this, cc);
		}

		public override ImGearRasterPage Rasterize() {
			PrepareToWork();
			return WpfRenderer.Rasterize(this);
		}

		public override ImGearRasterPage Rasterize(Int32 bitDepth, Int32 resolutionX, Int32 resolutionY) {
			PrepareToWork();
			return WpfRenderer.Rasterize (this, (double)resolutionX, (double)resolutionY, bitDepth);
		}

		public ImGearRasterPage RasterizeWithFixedSize(double phisycaScreenWidth, double phisycaScreenHeight) {
			PrepareToWork();
			return WpfRenderer.Rasterize(this, phisycaScreenWidth, phisycaScreenHeight, 24);
        }
        //With source rectangle
        public ImGearRasterPage RasterizeWithFixedSize(ImGearDoublePoint sourceLocation, ImGearSize sourceSize, double phisycaScreenWidth, double phisycaScreenHeight, int bitDepth) {
            PrepareToWork();
            return WpfRenderer.Rasterize(this, sourceLocation, sourceSize, phisycaScreenWidth, phisycaScreenHeight, bitDepth);
        }
		internal override ImGearRasterPage Rasterize(int bitDepth, double resolutionX, double resolutionY) {
			PrepareToWork();
			return WpfRenderer.Rasterize(this, bitDepth, resolutionX, resolutionY);
		}

		/// <summary>
		/// Guards every draw and rasterize path by throwing when WpfRenderer is null.
		/// </summary>
		private static void PrepareToWork() {
			if (WpfRenderer == null) {
				ImGearException.ThrowError (ImGearErrorCodes.EGUnsupportedPageFormat, "ImGearSVG.SetupRenderer() hasn't been called");
			}
		}

		private static ImGearCachedCanvas Draw(SvgDocument svgDomTree) {
			// Runs inline only when the current thread is the WPF application's dispatcher thread;
			// in every other case the work is marshalled to the background STA dispatcher.
			if ((Application.Current == null) || (Application.Current.Dispatcher == null) || (Application.Current.Dispatcher.Thread != Thread.CurrentThread)) {
				System.Windows.Threading.Dispatcher WpfRendererDispatcher = System.Windows.Threading.Dispatcher.FromThread(ImGearSVG.MtaThread);
				System.Exception exception = null;
				ImGearCachedCanvas cachedCanvasFromInvoke = WpfRendererDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
						   new Func<object>(delegate { 
							try {
								return DoDraw(svgDomTree);
							}
							catch (System.Exception e) {
								// The exception is captured rather than allowed to escape the
								// delegate, so it can be rethrown below on the calling thread.
								System.Threading.Interlocked.Exchange(ref exception, e);
							}
							return null; }
						)) as ImGearCachedCanvas;	// actual call
				// Rethrows the captured failure as an unsupported page format with the original
				// exception attached.
				if (exception != null) {
					ImGearException.Throw (ImGearErrorCodes.EGUnsupportedPageFormat,
						"ImageGear.Formats.SVG.ImGearSvgPage.Draw() - cross-thread invocation failed", 
						    exception);
				}

				return cachedCanvasFromInvoke;
			}
			return DoDraw(svgDomTree);
		}



        static ImGearCachedCanvas DoDraw (SvgDocument svgDomTree) {
			WpfSvgWindowOverrider svgWin = new WpfSvgWindowOverrider();
			// The neutral culture keeps number parsing during rendering independent of the calling
			// thread's culture.
			svgWin.Culture = svgWin.NeutralCulture;
			WpfDrawingRenderer wdr = new WpfDrawingRenderer(svgWin) {
				LinkVisitor = new WpfLinkVisitor(),
				ImageVisitor = new WpfEmbeddedImageVisitor(),
				FontFamilyVisitor = new WpfFontFamilyVisitor(),
				ViewBox = SvgRectF.Empty
			};
			wdr.Render(svgDomTree);

            DrawingGroup drawingResult = wdr.Drawing as DrawingGroup;
			// A renderer result that is not a DrawingGroup yields null, which callers treat as no
			// canvas.
			if (drawingResult == null)
				return null;

			ImGearCachedCanvas renderResult = new ImGearCachedCanvas();
			renderResult.SetDrawing(drawingResult);

			ImGearCachedCanvas canvasForCache = renderResult;
			// Measuring and arranging the canvas to its own bounds, then forcing a layout pass,
			// leaves it fully laid out before it is cached and returned.
			canvasForCache.Measure(canvasForCache.Bounds.Size);
			renderResult.Arrange(renderResult.Bounds);
			renderResult.UpdateLayout();
			return renderResult;
		}
	}
}
